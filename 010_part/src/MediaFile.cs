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
    public string dfo;

    /// <summary>The file's kind.</summary>
    public int dfp;

    internal int dfr;

    internal int dfs;

    /// <summary>The first and last record time (time-based kinds).</summary>
    public DateTime dgk;

    public DateTime dgl;

    /// <summary>Whether the records are counted by key (dha).</summary>
    internal bool dfv;

    protected bool dfx;

    internal DataTable dgm;

    internal DataTable dha;

    internal Dictionary<string, ChoiceBase> dhf = new Dictionary<string, ChoiceBase>();

    internal Dictionary<string, string> dhg = new Dictionary<string, string>();

    internal Dictionary<string, RecordRow> dhh = new Dictionary<string, RecordRow>();

    internal readonly MediaOptions dho;

    private protected MediaFile(int kind, MediaKind mediaKind)
    {
        dfp = kind;
        dho = new MediaOptions { Kind = mediaKind };
    }

    /// <summary>The file's name.</summary>
    public string dfm => Path.GetFileName(dfo);

    public virtual bool IsFlagged() => false;

    public virtual bool IsHidden() => false;

    public virtual bool CanCopyWhole() => true;

    public virtual bool CanTrim() => true;

    /// <summary>
    /// Reads the header of a case file: false when it is missing or not a SQLite database.
    /// </summary>
    internal static bool dhq(string path, out rf header)
    {
        header = null;
        if (!File.Exists(path))
            return false;
        try
        {
            using (SQLiteConnection connection = new SQLiteConnection(SqliteHelper.dek(path)))
            using (SQLiteCommand command = new SQLiteCommand("PRAGMA user_version", connection))
            {
                connection.Open();
                header = new rf { dvq = Convert.ToInt32(command.ExecuteScalar()) };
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
    internal static bool dhs(string path, out MediaFile file, jn options, bool keepRecords, string table)
    {
        file = null;
        if (!dhq(path, out rf header))
            return false;
        MediaFile opened = header.dvq == 3 ? new FlaggedEntry() : header.dvq == 9 ? (MediaFile)new UnclassifiedFile() : new CaseFile(header.dvq);
        opened.dfo = path;
        using (SQLiteConnection connection = new SQLiteConnection(SqliteHelper.dek(path)))
        {
            connection.Open();
            if (!SqliteHelper.dem(connection, "SELECT * FROM \"" + table.Replace("\"", "\"\"") + "\"", out opened.dgm))
                return false;
        }
        if ((options & jn.ReadTimes) != 0)
        {
            if (!opened.dgm.Columns.Contains(TimeColumn))
                return false;
            opened.dhu();
        }
        if (!keepRecords)
            opened.dgm = null;
        file = opened;
        return true;
    }

    /// <summary>Takes the first and last record time from the records (dgm).</summary>
    internal void dhu()
    {
        if (!dgm.Columns.Contains(TimeColumn) || dgm.Rows.Count == 0)
            return;
        IEnumerable<DateTime> times = dgm.Rows.Cast<DataRow>().Select(row => Convert.ToDateTime(row[TimeColumn]));
        dgk = times.Min();
        dgl = times.Max();
    }

    /// <summary>Drops key choices no longer used by a record.</summary>
    internal void dia()
    {
        HashSet<string> keys = Keys();
        foreach (string key in dhf.Keys.Where(k => !keys.Contains(k)).ToList())
            dhf.Remove(key);
    }

    /// <summary>Drops key names no longer used by a record.</summary>
    internal void dib()
    {
        HashSet<string> keys = Keys();
        foreach (string key in dhg.Keys.Where(k => !keys.Contains(k)).ToList())
            dhg.Remove(key);
    }

    /// <summary>Drops record rows whose key is no longer used by a record.</summary>
    internal void dic()
    {
        HashSet<string> keys = Keys();
        foreach (string key in dhh.Keys.Where(k => !keys.Contains(k)).ToList())
            dhh.Remove(key);
    }

    /// <summary>The record keys: the first column's texts.</summary>
    private HashSet<string> Keys()
    {
        return new HashSet<string>(dgm.Rows.Cast<DataRow>().Select(row => Convert.ToString(row[0])), StringComparer.Ordinal);
    }

    /// <summary>The counts by key, for the key table (dha).</summary>
    internal void dil(Dictionary<string, int> counts, out Dictionary<string, int> byKey)
    {
        byKey = new Dictionary<string, int>(counts, StringComparer.Ordinal);
    }

    internal Dictionary<string, ChoiceBase> dhx() => new Dictionary<string, ChoiceBase>();

    internal Dictionary<string, RecordRow> dhy() => new Dictionary<string, RecordRow>();

    internal Dictionary<string, string> dhz() => new Dictionary<string, string>();

    /// <summary>
    /// Saves the file to path: a copy of the database whose records table holds the records
    /// (dgm); the file then stands at path.
    /// </summary>
    internal void dhr(string path)
    {
        File.Copy(dfo, path, true);
        using (SQLiteConnection connection = new SQLiteConnection(SqliteHelper.dek(path)))
        {
            connection.Open();
            SqliteHelper.des(connection, dgm, RecordsTable);
            new SQLiteCommand("PRAGMA user_version = " + dfp, connection).ExecuteNonQuery();
        }
        dfo = path;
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
internal sealed class rf
{
    /// <summary>The file's kind.</summary>
    public int dvq;
}

/// <summary>Options for opening a case file.</summary>
[Flags]
internal enum jn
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
    public bool ced;
}
