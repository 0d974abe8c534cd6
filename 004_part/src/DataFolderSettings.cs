using System.IO;
using SharpConfig;

static class DataFolderSettings
{
    public static string SettingsFilePath = string.Concat(ProgramPaths.cAppPath, ProgramPaths.cPublicConfig);

    //Paths
    public static string LoadDataFolder()
    {
        var uResult = string.Empty;
        if (File.Exists(SettingsFilePath))
        {
            // A missing file, an unreadable file or a missing key leaves the result empty.
            try
            {
                var uConfiguration = Configuration.LoadFromFile(SettingsFilePath);
                uResult = uConfiguration[Files.cConfigHead]["Path_Result"].StringValue;
            }
            catch
            {
            }
        }
        // Falls back to the built-in result folder whenever the stored path is empty or no longer
        // exists.
        if (!Directory.Exists(uResult))
        {
            return ProgramPaths.cResultPath;
        }
        return uResult;
    }
}
