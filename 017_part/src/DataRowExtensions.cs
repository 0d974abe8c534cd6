using System.Data;

/// <summary>
/// Provides extensions methods that can be called on the <see cref="DataRow"/> class.
/// </summary>
internal static class DataRowExtensions
{
    /// <summary>
    /// Copies all elements of the data row into the string array.
    /// </summary>
    /// <param name="row">The data row to copy the elements from.</param>
    /// <param name="strings">The string array to copy to.</param>
    public static void CopyToStrings(this DataRow row, string[] strings)
    {
        // strings needs at least as many slots as the row has columns, and every item must be a
        // string, since a DBNull fails the cast.
        var items = row.ItemArray;
        for (var i = 0; i < items.Length; ++i)
        {
            strings[i] = (string)items[i];
        }
    }
}
