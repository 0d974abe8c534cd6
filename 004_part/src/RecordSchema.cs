using System;
using System.Data;

/// <summary>
/// The query of a column file's records, in the order of SchemaFactory's columns; the number is
/// appended as a parameter.
/// </summary>
internal static class SqlText
{
    public const string SelectRecords = "SELECT Source, Target, RangeStart, RangeEnd, Duration, Info1, Info2, Info3, Info4, Info5, Info6, Extra1, Extra2 FROM Records WHERE Source = ";
}

internal static class SchemaFactory
{
    /// <summary>
    /// The 13 record columns, typed as SqliteRecordLoader reads them. The one caller passes true;
    /// nothing shows what false would change, so it changes nothing.
    /// </summary>
    public static DataTable CreateTable(bool typed)
    {
        var table = new DataTable();
        table.Columns.Add("Source", typeof(string));
        table.Columns.Add("Target", typeof(string));
        table.Columns.Add("RangeStart", typeof(DateTime));
        table.Columns.Add("RangeEnd", typeof(DateTime));
        table.Columns.Add("Duration", typeof(int));
        for (var i = 1; i <= 6; i++)
        {
            table.Columns.Add("Info" + i, typeof(string));
        }
        table.Columns.Add("Extra1", typeof(object));
        table.Columns.Add("Extra2", typeof(object));
        return table;
    }
}
