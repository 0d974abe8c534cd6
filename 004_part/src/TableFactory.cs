using System.Data;

static class TableFactory
{
    /// <summary>
    /// Result and database path are string columns, and Line is int so it sorts numerically.
    /// </summary>
    public static DataTable CreateTable()
    {
        var uTable = new DataTable()
        {
            Columns =
            {
                AppString.cdResult,
                { AppString.cdLine, typeof(int) },
                AppString.cdDataBasePath
            }
        };
        return uTable;
    }
}
