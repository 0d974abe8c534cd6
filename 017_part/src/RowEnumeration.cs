using System.Collections.Generic;
using System.Data;
using System.Linq;

internal static class RowEnumeration
{
    public static IEnumerable<DataRow> GetRows(DataTable table)
    {
        return table.Rows.Cast<DataRow>();
    }
}
