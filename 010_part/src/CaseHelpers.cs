using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

/// <summary>
/// Message boxes, titled with the application's name.
/// </summary>
internal static class Notifier
{
    public static string ApplicationName() => Application.ProductName;

    public static void ShowInformation(string message) => RadMessageBox.Show(message, ApplicationName(), MessageBoxButtons.OK, RadMessageIcon.Info);

    public static void ShowWarning(string message) => RadMessageBox.Show(message, ApplicationName(), MessageBoxButtons.OK, RadMessageIcon.Exclamation);

    public static void Warn(string message) => ShowWarning(message);
}

internal static class ExportNotifier
{
    /// <summary>
    /// Tells that the export is done and where it went.
    /// </summary>
    public static void ShowDone(string message, string folder) => Notifier.ShowInformation(message + Environment.NewLine + folder);
}

internal static class PickerBounds
{
    /// <summary>Shows the date only.</summary>
    public static void ShowDateOnly(RadDateTimePicker picker)
    {
        picker.Format = DateTimePickerFormat.Short;
    }

    public static void SetRange(RadDateTimePicker picker, DateTime min, DateTime max)
    {
        picker.MinDate = min.Date;
        picker.MaxDate = max;
    }
}

internal static class TimePickerHelper
{
    /// <summary>Starts the picker empty, with the handler (when given) on its value.</summary>
    public static void StartEmpty(RadTimePicker picker, EventHandler valueChanged)
    {
        picker.Value = null;
        if (valueChanged != null)
            picker.ValueChanged += valueChanged;
    }
}

internal static class TableCounter
{
    /// <summary>
    /// The rows that pass the filter expression (all for an empty one), as a new table.
    /// </summary>
    public static DataTable Filter(DataTable table, string filter) => new DataView(table) { RowFilter = filter }.ToTable();

    /// <summary>The number of records by key (the first column's text).</summary>
    public static Dictionary<string, int> CountByKey(DataTable table) =>
        table.Rows.Cast<DataRow>().GroupBy(row => Convert.ToString(row[0], CultureInfo.InvariantCulture), StringComparer.Ordinal).ToDictionary(g => g.Key, g => g.Count(), StringComparer.Ordinal);
}

internal static class TableFactory
{
    /// <summary>The key table: count, key and name.</summary>
    public static DataTable CreateKeyTable()
    {
        DataTable table = new DataTable();
        table.Columns.Add(ResourceText.csz(1263263289), typeof(int));
        table.Columns.Add(ResourceText.csz(1263249864));
        table.Columns.Add(ResourceText.csz(1263264116));
        return table;
    }
}

/// <summary>A link row kept while its record rows are trimmed.</summary>
internal sealed class RowSnapshot
{
    public DataRow Row;

    public string FirstText;

    public string SecondText;
}

/// <summary>A group of case files.</summary>
internal sealed class CaseGroup
{
    public readonly string Name;

    public readonly CaseLib.GroupType Type;

    public readonly List<MediaFile> Files = new List<MediaFile>();

    public CaseGroup(string name, CaseLib.GroupType type)
    {
        Name = name;
        Type = type;
    }
}

internal static class CaseNames
{
    /// <summary>Case names are the same when they differ only in case.</summary>
    public static bool AreSame(string name, string other) => string.Equals(name, other, StringComparison.OrdinalIgnoreCase);
}

internal static class ColumnHelper
{
    /// <summary>Marks count columns from start as hidden; they stay in the table.</summary>
    public static void HideColumns(DataColumnCollection columns, int start, int count)
    {
        for (int index = start; index < start + count; index++)
            columns[index].ColumnMapping = MappingType.Hidden;
    }
}

/// <summary>The names of the file kinds, by kind; the texts are not in the repository.</summary>
internal static class FileKindNames
{
    public static readonly string[] Names = Enumerable.Range(0, 10).Select(kind => kind.ToString(CultureInfo.InvariantCulture)).ToArray();
}

/// <summary>The first name list of the case files; its texts are not in the repository.</summary>
internal static class PrimaryNames
{
    public static readonly string[] Names = { string.Empty };

    public static string NameAt(int index) => index >= 0 && index < Names.Length ? Names[index] : string.Empty;
}

/// <summary>The second name list of the case files; its texts are not in the repository.</summary>
internal static class SecondaryNames
{
    public static readonly string[] Names = { string.Empty };

    public static string NameAt(int index) => index >= 0 && index < Names.Length ? Names[index] : string.Empty;
}

internal static class CaseDatabase
{
    /// <summary>
    /// The select over the records table, whose columns the report table (ReportTableFactory.CreateTable) follows; its
    /// text is not in the repository.
    /// </summary>
    public static string RecordsSelect = string.Empty;

    /// <summary>
    /// Attaches a case file: when create is set and the file may be written, it gets the table
    /// whose presence SqliteDatabaseSet.SkipFlags reads.
    /// </summary>
    public static void Attach(string dbPath, bool create, bool writable)
    {
        if (!create || !writable)
            return;
        using (System.Data.SQLite.SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(SqliteHelper.ConnectionString(dbPath)))
        {
            connection.Open();
            new System.Data.SQLite.SQLiteCommand("CREATE TABLE IF NOT EXISTS \"" + ResourceText.csz(1263259578) + "\" (Value TEXT)", connection).ExecuteNonQuery();
        }
    }
}

/// <summary>A search condition, as the main window builds it.</summary>
internal sealed class SearchCondition
{
    public string Condition;
}

internal static class SearchConditions
{
    /// <summary>The conditions joined with AND; "" for none.</summary>
    public static string Join(List<SearchCondition> items) => string.Join(" AND ", items.Where(item => !string.IsNullOrWhiteSpace(item.Condition)).Select(item => "(" + item.Condition + ")"));
}

internal static class ReportTableFactory
{
    /// <summary>
    /// The report table: two texts, start and end time, a number, six texts, and two coordinate
    /// columns when asked; its column names are not in the repository, so DataTable names them.
    /// </summary>
    public static DataTable CreateTable(bool withCoordinates)
    {
        DataTable table = new DataTable();
        Type[] types = { typeof(string), typeof(string), typeof(DateTime), typeof(DateTime), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) };
        foreach (Type type in withCoordinates ? types.Concat(new[] { typeof(object), typeof(object) }) : types)
            table.Columns.Add(null, type);
        return table;
    }
}
