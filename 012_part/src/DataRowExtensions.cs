/*
 * Copies a row's values into a caller-supplied string array by index, casting each one to string.
 */
using System.Data;

internal static class DataRowExtensions
{
    public static void CopyItemsTo(this DataRow row, string[] target)
    {
        object[] items = row.ItemArray;
        for (int i = 0; i < items.Length; i++)
        {
            target[i] = (string)items[i];
        }
    }
}
