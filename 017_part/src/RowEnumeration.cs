using System.Collections.Generic;
using System.Data;
using System.Linq;

internal static class jj
{
    public static IEnumerable<DataRow> cfn(DataTable table)
    {
        return table.Rows.Cast<DataRow>();
    }
}
