/*
 * Builds an empty DataTable with two string columns, named by GridViewData's phone and timestamp
 * constants.
 */
using System.Data;

internal static class DataTableFactory
{
    public static DataTable CreateDataTable()
    {
        return new DataTable() { Columns = {
            GridViewData.DataTableColumnName_Phone1,
            GridViewData.DataTableColumnName_Timestamp } };
    }
}
