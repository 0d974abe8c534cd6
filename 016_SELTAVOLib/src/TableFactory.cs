/*
 * Builds an empty DataTable with three columns. The first is typed int; the other two are added by
 * name only, which gives them the string type.
 */
using System.Data;

internal static class TableFactory
{
   public static DataTable CreateSampleTable() {
      return new DataTable {
         Columns = {
            { StringDecryptor.Decrypt(-291167535), typeof(int) },
            StringDecryptor.Decrypt(-291167559),
            StringDecryptor.Decrypt(-291167545)
         }
      };
   }
}
