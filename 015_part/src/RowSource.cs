using System.Collections.Generic;
using System.Data;

internal static class RowSource
{
    public static IEnumerable<DataRow> GetRows(DataTable table)
    {
        return table.AsEnumerable();
    }
}
