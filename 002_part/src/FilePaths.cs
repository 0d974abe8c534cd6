using System;
using System.IO;

/// <summary>
/// The files the forms and lookup caches read. The subscriber database is named without a folder
/// or extension, because it is both the file (in the working folder) and its table's name.
/// </summary>
internal static class FilePaths
{
    public static string SettingsDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

    public static string AppsDirectory = SettingsDirectory;

    public static string DelimiterConfigPath = Path.Combine(SettingsDirectory, "delimiters.ini");

    /// <summary>The packet export read by DataSearchForm.</summary>
    public static string csvPath = "packets.csv";

    public static string SubscriberDatabase = "Subscribers";

    public static string UserMappingDatabase = "UserMapping.db";

    /// <summary>The SQLite files of EntryCache, IdNameLookup and LongKeyLookup.</summary>
    public static string EntriesDatabase = "Entries.db";

    public static string IdNamesDatabase = "IdNames.db";

    public static string KeyNamesDatabase = "KeyNames.db";
}
