/// <summary>
/// Two parallel arrays of eleven column names, each from StringDecryptor or Consts. Positions 2, 3,
/// 7, 9 and 10 take the same source in both arrays. The other positions differ, so code indexing
/// either array by position gets matching slots.
/// </summary>
internal static class ColumnNameSets
{
   public static readonly string[] PrimaryColumnNames = {
      StringDecryptor.Decrypt(-291172717),
      StringDecryptor.Decrypt(-291172699),
      StringDecryptor.Decrypt(-291172677),
      Consts.HeaderPhone1,
      StringDecryptor.Decrypt(-291172665),
      StringDecryptor.Decrypt(-291172648),
      StringDecryptor.Decrypt(-291172634),
      StringDecryptor.Decrypt(-291172615),
      StringDecryptor.Decrypt(-291172849),
      StringDecryptor.Decrypt(-291172834),
      StringDecryptor.Decrypt(-291172844)
   };

   public static readonly string[] SecondaryColumnNames = {
      StringDecryptor.Decrypt(-291172822),
      StringDecryptor.Decrypt(-291172804),
      StringDecryptor.Decrypt(-291172677),
      Consts.HeaderPhone1,
      StringDecryptor.Decrypt(-291172816),
      StringDecryptor.Decrypt(-291172795),
      StringDecryptor.Decrypt(-291172781),
      StringDecryptor.Decrypt(-291172615),
      StringDecryptor.Decrypt(-291172768),
      StringDecryptor.Decrypt(-291172834),
      StringDecryptor.Decrypt(-291172844)
   };
}
