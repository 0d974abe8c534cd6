using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

/// <summary>
/// One data file of a case: a SQLite database whose records table holds the case records. Its
/// kind is kept in the database's user_version; kinds 1 and 6 are time-based, their records
/// carrying a time column.
/// </summary>
public abstract class MediaFile
{
    internal static readonly string RecordsTable = ResourceText.csz(1263264171);

    internal static readonly string TimeColumn = ResourceText.csz(1263266089);

    /// <summary>The file's path.</summary>
    public string FilePath;

    /// <summary>The file's kind.</summary>
    public int Kind;

    internal int PrimaryNameIndex;

    internal int SecondaryNameIndex;

    /// <summary>The first and last record time (time-based kinds).</summary>
    public DateTime FirstTime;

    public DateTime LastTime;

    /// <summary>Whether the records are counted by key (KeyTable).</summary>
    internal bool HasKeyCounts;

    protected bool Flagged;

    internal DataTable Records;

    internal DataTable KeyTable;

    internal Dictionary<string, ChoiceBase> Choices = new Dictionary<string, ChoiceBase>();

    internal Dictionary<string, string> Names = new Dictionary<string, string>();

    internal Dictionary<string, RecordRow> RecordRows = new Dictionary<string, RecordRow>();

    internal readonly MediaOptions Options;

    private protected MediaFile(int kind, MediaKind mediaKind)
    {
        Kind = kind;
        Options = new MediaOptions { Kind = mediaKind };
    }

    /// <summary>The file's name.</summary>
    public string FileName => Path.GetFileName(FilePath);

    public virtual bool IsFlagged() => false;

    public virtual bool IsHidden() => false;

    public virtual bool CanCopyWhole() => true;

    public virtual bool CanTrim() => true;

    /// <summary>
    /// Reads the header of a case file: false when it is missing or not a SQLite database.
    /// </summary>
    internal static bool TryReadHeader(string path, out CaseFileHeader header)
    {
        header = null;
        if (!File.Exists(path))
            return false;
        try
        {
            using (SQLiteConnection connection = new SQLiteConnection(SqliteHelper.ConnectionString(path)))
            using (SQLiteCommand command = new SQLiteCommand("PRAGMA user_version", connection))
            {
                connection.Open();
                header = new CaseFileHeader { Kind = Convert.ToInt32(command.ExecuteScalar()) };
                return true;
            }
        }
        catch (SQLiteException)
        {
            return false;
        }
    }

    /// <summary>
    /// Opens a case file: reads its records table and, with the time option, the first and last
    /// record time. False when the file or the table cannot be read.
    /// </summary>
    internal static bool TryOpen(string path, out MediaFile file, OpenOptions options, bool keepRecords, string table)
    {
        file = null;
        if (!TryReadHeader(path, out CaseFileHeader header))
            return false;
        MediaFile opened = header.Kind == 3 ? new FlaggedEntry() : header.Kind == 9 ? (MediaFile)new UnclassifiedFile() : new CaseFile(header.Kind);
        opened.FilePath = path;
        using (SQLiteConnection connection = new SQLiteConnection(SqliteHelper.ConnectionString(path)))
        {
            connection.Open();
            if (!SqliteHelper.TryQuery(connection, "SELECT * FROM \"" + table.Replace("\"", "\"\"") + "\"", out opened.Records))
                return false;
        }
        if ((options & OpenOptions.ReadTimes) != 0)
        {
            if (!opened.Records.Columns.Contains(TimeColumn))
                return false;
            opened.UpdateTimes();
        }
        if (!keepRecords)
            opened.Records = null;
        file = opened;
        return true;
    }

    /// <summary>Takes the first and last record time from the records (Records).</summary>
    internal void UpdateTimes()
    {
        if (!Records.Columns.Contains(TimeColumn) || Records.Rows.Count == 0)
            return;
        IEnumerable<DateTime> times = Records.Rows.Cast<DataRow>().Select(row => Convert.ToDateTime(row[TimeColumn]));
        FirstTime = times.Min();
        LastTime = times.Max();
    }

    /// <summary>Drops key choices no longer used by a record.</summary>
    internal void DropUnusedChoices()
    {
        HashSet<string> keys = Keys();
        foreach (string key in Choices.Keys.Where(k => !keys.Contains(k)).ToList())
            Choices.Remove(key);
    }

    /// <summary>Drops key names no longer used by a record.</summary>
    internal void DropUnusedNames()
    {
        HashSet<string> keys = Keys();
        foreach (string key in Names.Keys.Where(k => !keys.Contains(k)).ToList())
            Names.Remove(key);
    }

    /// <summary>Drops record rows whose key is no longer used by a record.</summary>
    internal void DropUnusedRecordRows()
    {
        HashSet<string> keys = Keys();
        foreach (string key in RecordRows.Keys.Where(k => !keys.Contains(k)).ToList())
            RecordRows.Remove(key);
    }

    /// <summary>The record keys: the first column's texts.</summary>
    private HashSet<string> Keys()
    {
        return new HashSet<string>(Records.Rows.Cast<DataRow>().Select(row => Convert.ToString(row[0])), StringComparer.Ordinal);
    }

    /// <summary>The counts by key, for the key table (KeyTable).</summary>
    internal void CopyKeyCounts(Dictionary<string, int> counts, out Dictionary<string, int> byKey)
    {
        byKey = new Dictionary<string, int>(counts, StringComparer.Ordinal);
    }

    internal Dictionary<string, ChoiceBase> NewChoices() => new Dictionary<string, ChoiceBase>();

    internal Dictionary<string, RecordRow> NewRecordRows() => new Dictionary<string, RecordRow>();

    internal Dictionary<string, string> NewNames() => new Dictionary<string, string>();

    /// <summary>
    /// Saves the file to path: a copy of the database whose records table holds the records
    /// (Records); the file then stands at path.
    /// </summary>
    internal void SaveAs(string path)
    {
        File.Copy(FilePath, path, true);
        using (SQLiteConnection connection = new SQLiteConnection(SqliteHelper.ConnectionString(path)))
        {
            connection.Open();
            SqliteHelper.WriteTable(connection, Records, RecordsTable);
            new SQLiteCommand("PRAGMA user_version = " + Kind, connection).ExecuteNonQuery();
        }
        FilePath = path;
    }
}

/// <summary>A case file of any kind without a class of its own.</summary>
internal sealed class CaseFile : MediaFile
{
    public CaseFile(int kind)
        : base(kind, MediaKind.cce)
    {
    }
}

/// <summary>A case file's header.</summary>
internal sealed class CaseFileHeader
{
    /// <summary>The file's kind.</summary>
    public int Kind;
}

/// <summary>Options for opening a case file.</summary>
[Flags]
internal enum OpenOptions
{
    ReadTimes = 128
}

internal enum MediaKind
{
    cce,
    cck
}

internal sealed class MediaOptions
{
    public MediaKind Kind;

    /// <summary>Whether the file is prepared as read-only.</summary>
    public bool ReadOnly;
}
