using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

/// <summary>
/// What the main window shares with its dialogs: the reused options dialog and the loaded folder.
/// </summary>
internal static class AppState
{
    public static ImportOptionsForm OptionsForm;
    public static FilterState Current;
}

internal static class AppDefaults
{
    /// <summary>The recent-folder history, beside the program.</summary>
    public static readonly string RecentFolders = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RecentFolders.ini");

    public const string RecentFoldersSetting = "RecentFolders";
}

internal static class AppEnvironment
{
    /// <summary>
    /// True when the SQLite library loads; otherwise its error is shown and the window closes.
    /// </summary>
    public static bool CheckStartup()
    {
        try
        {
            return !string.IsNullOrEmpty(SQLiteConnection.SQLiteVersion);
        }
        catch (Exception ex)
        {
            MessageService.ShowWarning(ex.Message);
            return false;
        }
    }

    /// <summary>A read-only connection to one record file.</summary>
    public static string GetConnectionString(string filePath)
    {
        return new SQLiteConnectionStringBuilder() { DataSource = filePath, ReadOnly = true }.ToString();
    }
}

/// <summary>
/// The exclusion list the settings dialog edits: when enabled, an analysis that asks for it skips
/// records whose target number is listed. It lasts for the session.
/// </summary>
internal static class ImportSettings
{
    public static bool ExclusionEnabled;
    public static readonly ICollection<string> ExcludedNumbers = new HashSet<string>(StringComparer.Ordinal);
}
