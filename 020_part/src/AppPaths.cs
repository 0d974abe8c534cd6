using System;

/// <summary>
/// Folders and files of the program. DataFolder ends with a separator, so a file name is simply
/// appended to it.
/// </summary>
internal static class AppPaths
{
    public static readonly string DataFolder = AppDomain.CurrentDomain.BaseDirectory;

    public static readonly string DefaultFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

    public static readonly string SettingsFile = DataFolder + "settings.ini";
}
