using System;
using System.IO;

/// <summary>
/// Where the program keeps its files. Only LogFolder is reached (the recent-folder history sits
/// under it). The lookup database, the text settings and the ISP databases are not in the
/// repository; they are looked for beside the program under these names.
/// </summary>
internal static class AppPaths
{
    private static readonly string ProgramFolder = AppDomain.CurrentDomain.BaseDirectory;

    public static string PersonalFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

    public static string LogFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MapReport") + Path.DirectorySeparatorChar;

    public static string SummaryReportPath = Path.Combine(ProgramFolder, "Lookup.db");

    public static string DetailReportPath = SummaryReportPath;

    public static string FooterFilePath = SummaryReportPath;

    public static string ErrorLogPath = Path.Combine(ProgramFolder, "Settings.ini");

    public static string ImagePath = Path.Combine(ProgramFolder, "Isp.mmdb");

    public static string IconPath = Path.Combine(ProgramFolder, "IspFallback.mmdb");
}
