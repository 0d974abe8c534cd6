/*
 * Builds DataTable layouts for reports. The base table has ten columns, mostly strings, with two
 * DateTime columns and one int column. The report table adds a string column and, on request, two
 * double columns. Each call returns a new, empty table.
 */
using System;
using System.Data;

internal static class ReportTableFactory
{
    // Methods
    public static System.Data.DataTable CreateBaseTable()
    {
        DataTable table = new DataTable();
        table.Columns.AddRange(new DataColumn[] {
            new DataColumn(StringTable.Get(1064354405)),
            new DataColumn(StringTable.Get(1064354423)),
            new DataColumn(StringTable.Get(1064355537), typeof(DateTime)),
            new DataColumn(StringTable.Get(1064355556), typeof(DateTime)),
            new DataColumn(StringTable.Get(1064369340), typeof(int)),
            new DataColumn(StringTable.Get(1064369359)),
            new DataColumn(StringTable.Get(1064369375)),
            new DataColumn(StringTable.Get(1064369385)),
            new DataColumn(StringTable.Get(1064369154)),
            new DataColumn(StringTable.Get(1064369175))
        });
        return table;
    }
    // Methods
    public static System.Data.DataTable CreateReportTable(bool withCoordinates)
    {
        DataTable table = ReportTableFactory.CreateBaseTable();
        // Adding by name alone makes a string column, so the result has 11 columns, or 13 when
        // withCoordinates is true.
        table.Columns.Add(StringTable.Get(1064365849));
        if (withCoordinates)
        {
            table.Columns.Add(StringTable.Get(1064365883), typeof(double));
            table.Columns.Add(StringTable.Get(1064365898), typeof(double));
        }
        return table;
    }
}
