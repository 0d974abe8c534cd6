using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

/// <summary>
/// SQLite access for the case files.
/// </summary>
internal static class SqliteHelper
{
    /// <summary>The connection string of a database file.</summary>
    public static string ConnectionString(string path)
    {
        return new SQLiteConnectionStringBuilder { DataSource = path }.ToString();
    }

    /// <summary>
    /// Runs a query; false on any SQLite error.
    /// </summary>
    public static bool TryQuery(SQLiteConnection connection, string query, out DataTable table)
    {
        table = new DataTable();
        try
        {
            using (SQLiteCommand command = new SQLiteCommand(query, connection))
                table.Load(command.ExecuteReader());
            return true;
        }
        catch (SQLiteException)
        {
            table = null;
            return false;
        }
    }

    /// <summary>
    /// Hands the query's result on the file to load; false when the file is missing or the query
    /// fails.
    /// </summary>
    public static bool TryLoad(string path, string query, Action<DataTable> load)
    {
        if (!File.Exists(path))
            return false;
        DataTable table;
        using (SQLiteConnection connection = new SQLiteConnection(ConnectionString(path)))
        {
            connection.Open();
            if (!TryQuery(connection, query, out table))
                return false;
        }
        using (table)
            load(table);
        return true;
    }

    /// <summary>The names of the database's tables.</summary>
    public static bool TryGetTableNames(SQLiteConnection connection, out List<string> tables)
    {
        bool read = TryQuery(connection, "SELECT name FROM sqlite_master WHERE type = 'table'", out DataTable table);
        tables = read ? table.Rows.Cast<DataRow>().Select(row => (string)row[0]).ToList() : new List<string>();
        return read;
    }

    /// <summary>
    /// Writes the table's rows into the database table of that name, made anew with the table's
    /// columns.
    /// </summary>
    public static void WriteTable(SQLiteConnection connection, DataTable table, string name)
    {
        string quoted = "\"" + name.Replace("\"", "\"\"") + "\"";
        string[] columns = table.Columns.Cast<DataColumn>().Select(c => "\"" + c.ColumnName.Replace("\"", "\"\"") + "\"").ToArray();
        using (SQLiteTransaction transaction = connection.BeginTransaction())
        {
            new SQLiteCommand("DROP TABLE IF EXISTS " + quoted, connection, transaction).ExecuteNonQuery();
            new SQLiteCommand("CREATE TABLE " + quoted + " (" + string.Join(", ", columns) + ")", connection, transaction).ExecuteNonQuery();
            using (SQLiteCommand insert = new SQLiteCommand("INSERT INTO " + quoted + " VALUES (" + string.Join(", ", columns.Select((_, i) => "@p" + i)) + ")", connection, transaction))
            {
                foreach (DataRow row in table.Rows)
                {
                    insert.Parameters.Clear();
                    for (int i = 0; i < columns.Length; i++)
                        insert.Parameters.AddWithValue("@p" + i, row[i]);
                    insert.ExecuteNonQuery();
                }
            }
            transaction.Commit();
        }
    }
}

/// <summary>
/// Readers over a case file's records.
/// </summary>
internal static class RecordQueries
{
    public static SQLiteDataReader ExecuteReader(SQLiteConnection connection, string sql)
    {
        return new SQLiteCommand(sql, connection).ExecuteReader(CommandBehavior.Default);
    }

    /// <summary>
    /// The number of records: the rows of the records table.
    /// </summary>
    public static int CountRecords(SQLiteConnection connection)
    {
        using (SQLiteCommand command = new SQLiteCommand("SELECT COUNT(*) FROM \"" + MediaFile.RecordsTable + "\"", connection))
            return Convert.ToInt32(command.ExecuteScalar());
    }
}
