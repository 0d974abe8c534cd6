using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

/// <summary>
/// Loads the rows matching Pattern from every file of every source into one table.
/// </summary>
public sealed class SqliteRecordLoader
{
    public string Pattern;
    public List<DataSource> Sources;
    private DataTable cRecords;

    public SqliteRecordLoader(string uPattern, List<DataSource> uSources)
    {
        Pattern = uPattern;
        Sources = uSources;
    }

    public DataTable LoadRecords()
    {
        // The table is built on the first call only; later calls return it even if Pattern or
        // Sources have changed.
        if (cRecords == null)
        {
            cRecords = CreateRecordTable();
            var rows = cRecords.Rows;
            for (var i = 0; i < Sources.Count; i++)
            {
                var source = Sources[i];
                for (var j = 0; j < source.Columns.Count; j++)
                {
                    var column = source.Columns[j];
                    // One connection per file, opened and closed in turn. BasePath and FileName
                    // are joined as they stand, so BasePath must end with a separator.
                    using (var connection = new SQLiteConnection(ConnectionFactory.GetConnectionString(source.BasePath + column.FileName)))
                    {
                        connection.Open();
                        using (var command = connection.CreateCommand())
                        {
                            // The pattern is bound as a parameter rather than placed in the SQL
                            // text; single files use it once, others use it twice with the same
                            // value.
                            command.CommandText = SqlText.SelectRecords + "" + (column.IsSingle ? "" + "@Pattern" : "" + "@Pattern" + "" + "@Pattern");
                            command.Parameters.AddWithValue("@Pattern", Pattern);
                            using (var reader = command.ExecuteReader())
                            {
                                if (reader.HasRows)
                                {
                                    while (reader.Read())
                                    {
                                        // The order must match the table: the two columns inserted
                                        // at the front come first, then reader ordinals 0 to 12. A
                                        // NULL read by any typed getter throws and stops the load.
                                        rows.Add(new object[]
                                        {
                                            source.BasePath,
                                            column.FileName,
                                            reader.GetString(0),
                                            reader.GetString(1),
                                            reader.GetDateTime(2),
                                            reader.GetDateTime(3),
                                            reader.GetInt32(4),
                                            reader.GetString(5),
                                            reader.GetString(6),
                                            reader.GetString(7),
                                            reader.GetString(8),
                                            reader.GetString(9),
                                            reader.GetString(10),
                                            reader.GetValue(11),
                                            reader.GetValue(12)
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        return cRecords;
    }

    private DataTable CreateRecordTable()
    {
        // Two extra columns are placed at ordinals 0 and 1, ahead of the schema columns, to take
        // the base path and file name.
        var uTable = SchemaFactory.CreateTable(true);
        uTable.Columns.Add("").SetOrdinal(0);
        uTable.Columns.Add("").SetOrdinal(1);
        return uTable;
    }
}
