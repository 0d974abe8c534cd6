/*
 * Builds the program's paths once, in the static constructor, starting from the folder of the
 * entry assembly. Each directory path is that folder plus a suffix looked up through
 * StringTable.bzw. Each file path is one of those directories plus another looked-up suffix, so a
 * directory must be assigned before any file built on it. The results are only strings kept in
 * public static fields, and nothing here creates or checks anything on disk.
 */
using System;

using System.IO;

using System.Reflection;


static class AppPaths
{
    /// <summary>
    /// These fields are writable, but each file path is joined from its directory only once, so
    /// reassigning a directory later leaves the file paths under it unchanged.
    /// </summary>
    public static String DataDirectory;
    public static String ConfigDirectory;
    public static String ResourcesDirectory;
    public static String TempDirectory;
    public static String CacheDirectory;
    public static String ExportDirectory;
    public static String ImportDirectory;
    public static String BackupDirectory;
    public static String PluginDirectory;
    public static String ReportsSummaryFile;
    public static String ReportsDetailFile;
    public static String ReportsChartFile;
    public static String LocationCountsFile;
    public static String ReportsCsvFile;
    public static String OptionTextMapFile;
    public static String ReportsTemplateFile;
    public static String GeocodeTableFile;
    public static String ResourceThemeFile;
    public static String ResourceLocaleFile;
    public static String ResourceLayoutFile;
    public static String NameLookupFile;
    public static String ResourceImageFile;
    public static String DataSettingsFile;
    public static String ColumnKeywordsFile;
    public static String DateColumnKeywordsFile;
    public static String DataStateFile;
    public static String DataTempFile;
    public static String DataBackupFile;
    public static String TempLogFile;
    public static String TempCacheFile;
    public static String TempSwapFile;
    public static String IspDatabaseFile;
    public static String CustomIspDatabaseFile;
    public static String AppDirectory;

    public static String PersonalDirectory;


    /// <summary>
    /// Runs once, before the first access to any AppPaths field, so every field is filled by the
    /// time a caller reads one.
    /// </summary>
    static AppPaths()
    {
        // This is the location of the entry assembly with its file name stripped, and every other
        // path except PersonalDirectory starts with it.
        AppDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

        // Kept separately, because none of the paths below are built from it.
        PersonalDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        // Plain concatenation adds no separator, so any separator between AppDirectory and the
        // folder name has to come from the looked-up text.
        DataDirectory = AppDirectory + StringTable.bzw(1064358619);
        ConfigDirectory = AppDirectory + StringTable.bzw(1064358637);
        ResourcesDirectory = AppDirectory + StringTable.bzw(1064358649);

        TempDirectory = AppDirectory + StringTable.bzw(1064358409);
        CacheDirectory = AppDirectory + StringTable.bzw(1064358425);
        ExportDirectory = AppDirectory + StringTable.bzw(1064358462);
        ImportDirectory = AppDirectory + StringTable.bzw(1064358484);
        BackupDirectory = AppDirectory + StringTable.bzw(1064358508);
        PluginDirectory = AppDirectory + StringTable.bzw(1064358521);

        // Data files need DataDirectory already set: if these lines ran first, the null directory
        // would concatenate as empty and the prefix would be lost.
        DataSettingsFile = DataDirectory + StringTable.bzw(1064358795);
        ColumnKeywordsFile = DataDirectory + StringTable.bzw(1064358820);
        DateColumnKeywordsFile = DataDirectory + StringTable.bzw(1064358834);

        DataStateFile = DataDirectory + StringTable.bzw(1064358857);
        DataTempFile = DataDirectory + StringTable.bzw(1064358882);
        DataBackupFile = DataDirectory + StringTable.bzw(1064358896);

        ReportsSummaryFile = ResourcesDirectory + StringTable.bzw(1064358679);
        ReportsDetailFile = ResourcesDirectory + StringTable.bzw(1064358681);
        ReportsChartFile = ResourcesDirectory + StringTable.bzw(1064358699);
        LocationCountsFile = ResourcesDirectory + StringTable.bzw(1064358717);
        ReportsCsvFile = ResourcesDirectory + StringTable.bzw(1064358735);
        OptionTextMapFile = ResourcesDirectory + StringTable.bzw(1064358759);
        ReportsTemplateFile = ResourcesDirectory + StringTable.bzw(1064358771);

        NameLookupFile = ResourcesDirectory + StringTable.bzw(1064357004);
        ResourceImageFile = ResourcesDirectory + StringTable.bzw(1064357027);

        GeocodeTableFile = ResourcesDirectory + StringTable.bzw(1064357045);
        ResourceThemeFile = ResourcesDirectory + StringTable.bzw(1064357060);
        ResourceLocaleFile = ResourcesDirectory + StringTable.bzw(1064357074);
        ResourceLayoutFile = ResourcesDirectory + StringTable.bzw(1064357088);

        IspDatabaseFile = ResourcesDirectory + StringTable.bzw(1064357113);
        CustomIspDatabaseFile = ResourcesDirectory + StringTable.bzw(1064356874);

        TempLogFile = TempDirectory + StringTable.bzw(1064356888);

        TempCacheFile = TempDirectory + StringTable.bzw(1064356918);
        TempSwapFile = TempDirectory + StringTable.bzw(1064356931);
    }
}
