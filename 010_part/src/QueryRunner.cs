/*
 * Searches case databases for records that match a list of conditions and gathers them into one
 * report table. The private overload joins the conditions into a clause and opens every database
 * file of each case in turn. It adds each returned row, prefixed with the case name and file name,
 * and counts the cases that yielded rows. The finished table then passes through
 * TableCounter.Filter.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

internal static class QueryRunner
{
    /// <returns>Number of cases in which records were found</returns>
    public static int QueryResults(List<SearchCondition> list, out DataTable dt)
    {
        // The checkbox chooses between searching every case in PageCatalog.DatabaseSets and only the
        // current case.
        return CaseManagerWindow.Instance.SearchAllCheckBox.Checked ? QueryResults(PageCatalog.DatabaseSets, list, out dt) :
                                        QueryResults(new[] { CaseManagerWindow.Instance.CurrentCase }, list, out dt);
    }

    private static int QueryResults(IList<SqliteDatabaseSet> sets, List<SearchCondition> list, out DataTable dt)
    {
        var location = SearchConditions.Join(list);
        // An empty joined clause means there is nothing to search, so dt comes back null with a
        // count of 0, and callers must check dt before using it.
        if (location == string.Empty)
        {
            dt = null;
            return 0;
        }
        dt = ReportTableFactory.CreateTable(true);
        // The two new columns move to positions 0 and 1 so that the case name and file name passed
        // first to Rows.Add land in them.
        dt.Columns.Add(ResourceText.csz(1263254924)).SetOrdinal(0);
        dt.Columns.Add(ResourceText.csz(1263248485)).SetOrdinal(1);
        var num = 0;
        for (var index1 = 0; index1 < sets.Count; index1++)
        {
            var ctCase = sets[index1];
            // flag lets a case count once however many of its databases match, e.g. three cases
            // with hits in 2, 0 and 1 databases return 2.
            var flag = false;
            for (var index2 = 0; index2 < ctCase.Databases.Count; index2++)
            {
                var ctDrive = ctCase.Databases[index2];
                using (var connection =
                    new SQLiteConnection(SqliteHelper.ConnectionString(ctDrive.FilePath)))
                {
                    connection.Open();
                    using (var sqLiteDataReader =
                        RecordQueries.ExecuteReader(connection, CaseDatabase.RecordsSelect + ResourceText.csz(1263248468) + location))
                    {
                        if (sqLiteDataReader.HasRows)
                        {
                            while (sqLiteDataReader.Read())
                            {
                                // The column order here must match both the select built from
                                // CaseDatabase.RecordsSelect and the table from ReportTableFactory.CreateTable; columns 11 and 12 go through
                                // GetValue because they may hold null.
                                dt.Rows.Add(ctCase.Name, ctDrive.FileName, sqLiteDataReader.GetString(0),
                                    sqLiteDataReader.GetString(1), sqLiteDataReader.GetDateTime(2),
                                    sqLiteDataReader.GetDateTime(3), sqLiteDataReader.GetInt32(4),
                                    sqLiteDataReader.GetString(5), sqLiteDataReader.GetString(6),
                                    sqLiteDataReader.GetString(7), sqLiteDataReader.GetString(8),
                                    sqLiteDataReader.GetString(9), sqLiteDataReader.GetString(10),
                                    sqLiteDataReader.GetValue(11), sqLiteDataReader.GetValue(12));
                            }
                            flag = true;
                        }
                    }
                }
            }
            if (flag)
            {
                ++num;
            }
        }
        dt = TableCounter.Filter(dt, string.Empty);
        return num;
    }
}
