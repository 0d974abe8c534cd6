using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

/// <summary>
/// One data file of a case folder: a SQLite database whose user_version is the file type and whose
/// first table holds the location records (columns as the file names them; DATETIME columns read
/// as DateTime, REAL as double). Name is the file name without extension; StartTime and EndTime
/// are the earliest and latest value of the first date-time column.
/// </summary>
public abstract class FlagSourceBase
{
    /// <summary>
    /// The kind and code of the subclasses are not read anywhere.
    /// </summary>
    protected FlagSourceBase(int kind, FlagCodes value)
    {
    }

    public string Name { get; private set; }

    public DataTable Table { get; private set; }

    public DateTime StartTime { get; private set; }

    public DateTime EndTime { get; private set; }

    protected bool CanCollapse { get; set; }

    public abstract bool IsCollapsible();

    public abstract bool IsRequired();

    private static SQLiteConnection Open(string path)
    {
        SQLiteConnection connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = path, ReadOnly = true, FailIfMissing = true }.ToString());
        connection.Open();
        return connection;
    }

    /// <summary>
    /// Reads the file type; false for a missing file or one that is not a database.
    /// </summary>
    public static bool TryReadHeader(string path, out Measurement measurement)
    {
        measurement = default(Measurement);
        if (!File.Exists(path))
        {
            return false;
        }
        try
        {
            using (SQLiteConnection connection = Open(path))
            using (SQLiteCommand command = new SQLiteCommand("PRAGMA user_version", connection))
            {
                measurement = new Measurement { Index = Convert.ToInt32(command.ExecuteScalar()) };
                return true;
            }
        }
        catch (SQLiteException)
        {
            return false;
        }
    }

    /// <summary>
    /// Loads the file's first table; false when the file has no table or cannot be read.
    /// </summary>
    public static bool TryCreate(string path, out FlagSourceBase source, SearchMode mode, bool collapse, SearchScope scope)
    {
        source = null;
        try
        {
            DataTable table = new DataTable(Path.GetFileNameWithoutExtension(path));
            using (SQLiteConnection connection = Open(path))
            {
                string name;
                using (SQLiteCommand command = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY rowid LIMIT 1", connection))
                {
                    name = command.ExecuteScalar() as string;
                }
                if (name == null)
                {
                    return false;
                }
                using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM \"" + name.Replace("\"", "\"\"") + "\"", connection))
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
            }
            DataColumn time = table.Columns.Cast<DataColumn>().FirstOrDefault(column => column.DataType == typeof(DateTime));
            DateTime[] times = time == null ? new DateTime[0] : table.Rows.Cast<DataRow>().Where(row => !row.IsNull(time)).Select(row => (DateTime)row[time]).ToArray();
            source = new CaseFile(collapse)
            {
                Name = table.TableName,
                Table = table,
                StartTime = times.Length == 0 ? DateTime.MinValue : times.Min(),
                EndTime = times.Length == 0 ? DateTime.MinValue : times.Max()
            };
            return true;
        }
        catch (SQLiteException)
        {
            return false;
        }
    }

    private sealed class CaseFile : FlagSourceBase
    {
        public CaseFile(bool collapse)
            : base(0, FlagCodes.Collapsible)
        {
            CanCollapse = collapse;
        }

        public override bool IsCollapsible()
        {
            return CanCollapse;
        }

        public override bool IsRequired()
        {
            return false;
        }
    }
}

public struct Measurement
{
    public int Index;
}

public enum SearchMode
{
    Standalone
}

public enum SearchScope
{
    All
}

public enum FlagCodes
{
    Collapsible,
    NonCollapsible,
    Required
}
