using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// A folder and the names of the files directly in it, in name order.
/// </summary>
internal sealed class ParsedName
{
    public string Folder;
    public IList<string> FileNames;

    /// <summary>
    /// False when the folder cannot be listed; its error is shown when showErrors is true.
    /// </summary>
    public static bool TryParse(string folder, out ParsedName result, bool showErrors)
    {
        result = null;
        try
        {
            string full = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar);
            result = new ParsedName()
            {
                Folder = full,
                FileNames = Directory.GetFiles(full).Select(Path.GetFileName).OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToList()
            };
            return true;
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
        {
            if (showErrors)
            {
                MessageService.ShowWarning(ex.Message);
            }
            return false;
        }
    }
}

internal enum TableKind
{
    Unknown = 0,
    Detail = 1,
    Summary = 2
}

internal enum LoadOptions
{
    /// <summary>Read the per-number records (label and kind) of the file.</summary>
    Records
}

internal enum RecordKind
{
    Unknown = 0,
    Mobile = 1,
    Landline = 2
}

internal sealed class TableInfo
{
    public TableKind Kind;
}

/// <summary>What a record file says about one number.</summary>
internal sealed class AttributeRecord
{
    public readonly string Label;
    public readonly RecordKind Kind;

    public AttributeRecord(string label, RecordKind kind)
    {
        Label = label;
        Kind = kind;
    }
}

internal static class EmptyAttributes
{
    public static readonly AttributeRecord Instance = new AttributeRecord(string.Empty, RecordKind.Unknown);
}

/// <summary>
/// One SQLite record file: its name, its per-number records and, after an analysis, its rows.
/// </summary>
internal sealed class WorkbookSource
{
    public string Name;
    public string FilePath;
    public DataTable Table { get; set; }
    public readonly Dictionary<string, AttributeRecord> Attributes = new Dictionary<string, AttributeRecord>(StringComparer.Ordinal);

    /// <summary>
    /// The file's kind is kept as the SQLite database's user_version; false when the file is missing
    /// or is no SQLite database.
    /// </summary>
    public static bool TryGetInfo(string path, out TableInfo info)
    {
        info = null;
        if (!File.Exists(path))
        {
            return false;
        }
        try
        {
            using (SQLiteConnection connection = new SQLiteConnection(AppEnvironment.GetConnectionString(path)))
            using (SQLiteCommand command = new SQLiteCommand("PRAGMA user_version", connection))
            {
                connection.Open();
                info = new TableInfo() { Kind = (TableKind)Convert.ToInt32(command.ExecuteScalar()) };
            }
            return true;
        }
        catch (SQLiteException)
        {
            return false;
        }
    }

    /// <summary>
    /// Opens a record file and reads its per-number records from the named table: number, label and
    /// kind, by position. False when the file or the table cannot be read; the error is shown when
    /// showErrors is true.
    /// </summary>
    public static bool TryOpen(string path, out WorkbookSource source, LoadOptions options, bool showErrors, string table)
    {
        source = new WorkbookSource() { Name = Path.GetFileNameWithoutExtension(path), FilePath = path };
        try
        {
            using (SQLiteConnection connection = new SQLiteConnection(AppEnvironment.GetConnectionString(path)))
            using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM [" + table.Replace("]", "]]") + "]", connection))
            {
                connection.Open();
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        source.Attributes[Convert.ToString(reader.GetValue(0))] = new AttributeRecord(Convert.ToString(reader.GetValue(1)), (RecordKind)Convert.ToInt32(reader.GetValue(2)));
                    }
                }
            }
            return true;
        }
        catch (Exception ex) when (ex is SQLiteException || ex is FormatException || ex is InvalidCastException || ex is IndexOutOfRangeException)
        {
            if (showErrors)
            {
                MessageService.ShowWarning(ex.Message);
            }
            source = null;
            return false;
        }
    }
}

/// <summary>
/// The loaded record files. Their time range would come from their records, whose select text is
/// hidden, so it is left open (the date pickers' whole range): a date bound filters an analysis only
/// when the user sets it.
/// </summary>
internal sealed class FilterState
{
    public readonly List<WorkbookSource> Sources;
    public readonly DateTime StartDate = DateTimePicker.MinimumDateTime;
    public readonly DateTime EndDate = DateTimePicker.MaximumDateTime;

    public FilterState(List<WorkbookSource> sources)
    {
        Sources = sources;
    }
}
