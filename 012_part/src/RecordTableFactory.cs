/*
 * Builds an empty nine-column record table; columns added without a type default to string.
 */
using System;
using System.Data;

internal static class RecordTableFactory
{
    public static DataTable CreateRecordTable()
    {
        var table = new DataTable();
        var columns = table.Columns;
        // Ordinals follow this Add order, so row.GetValue<int>(2) reads the int column and index 3
        // reads the first double.
        columns.Add(StringTable.bzw(1064340593));
        columns.Add(StringTable.bzw(1064340876), typeof(bool));
        columns.Add(StringTable.bzw(1064357524), typeof(int));
        columns.Add(StringTable.bzw(1064340881), typeof(double));
        columns.Add(StringTable.bzw(1064340903), typeof(double));
        columns.Add(StringTable.bzw(1064360110));
        columns.Add(StringTable.bzw(1064340906), typeof(int));
        columns.Add(StringTable.bzw(1064340924), typeof(int));
        columns.Add(StringTable.bzw(1064344698), typeof(DateTime));
        return table;
    }
}
