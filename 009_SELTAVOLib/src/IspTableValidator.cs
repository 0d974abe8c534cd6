/*
 * Checks that a table has exactly four columns whose names match four fixed strings in order.
 */
using System.Data;

internal static class IspTableValidator
{
    public static bool HasExpectedColumns(DataTable table)
    {
        DataColumnCollection columns = table.Columns;
        return columns.Count == 4 && columns[0].ColumnName == Strings.dij(1739833041) && columns[1].ColumnName == Strings.dij(1739842880) && columns[2].ColumnName == Strings.dij(1739833050) && columns[3].ColumnName == Strings.dij(1739832884);
    }
}
