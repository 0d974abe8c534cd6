/*
 * Builds an empty summary table with one int column followed by two string columns.
 */
using System.Data;

internal static class SummaryTableFactory
{
    public static DataTable CreateSummaryTable()
    {
        return new DataTable { Columns = { { StringTable.bzw(1064340981), typeof(int) }, StringTable.bzw(1064340593), StringTable.bzw(1064340744) } };
    }
}
