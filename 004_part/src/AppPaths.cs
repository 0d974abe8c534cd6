using System.IO;
using System.Windows.Forms;

/// <summary>
/// The source database and the trial settings, in the working directory: the data folder, where
/// search also looks for each source's files.
/// </summary>
internal static class AppPaths
{
    public static string DatabasePath = Path.GetFullPath("Data.db");
    public static string ConfigPath = Path.GetFullPath("Config.ini");
}

/// <summary>
/// Files beside the program: the public settings, the split settings and the default result folder.
/// </summary>
internal static class ProgramPaths
{
    public static readonly string cAppPath = Application.StartupPath + Path.DirectorySeparatorChar;
    public const string cPublicConfig = "Public.ini";
    public static readonly string cResultPath = cAppPath + "Result";
    public static readonly string cSplitConfigPath = cAppPath + "Split.ini";

    /// <summary>
    /// Where the export's folder dialog starts: the result folder of the public settings, else
    /// cResultPath.
    /// </summary>
    public static string OutputFolder => DataFolderSettings.LoadDataFolder();
}

internal static class Files
{
    public const string cConfigHead = "Config";
}

internal static class AppString
{
    public const string cdResult = "Result";
    public const string cdLine = "Line";
    public const string cdDataBasePath = "DataBasePath";
}
