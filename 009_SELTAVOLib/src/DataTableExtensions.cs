using System.Data;

/// <summary>
/// DataTable.AsDataView of System.Data.DataSetExtensions, which Mono leaves unimplemented (it
/// throws PlatformNotSupportedException): a view over all the table's rows.
/// </summary>
internal static class DataTableExtensions
{
    public static DataView AsDataView(this DataTable table)
    {
        return new DataView(table);
    }
}
