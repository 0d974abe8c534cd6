using System.IO;

/// <summary>
/// Provides access to the data directory used by the application.
/// </summary>
internal static class ConfigPathResolver
{
    /// <summary>
    /// Configuration file that may hold the data directory
    /// </summary>
    public static string ConfigFile = string.Concat(DataPaths.ProgramFolder, oo.dav(-2043367506));

    /// <summary>
    /// Returns the data directory from the configuration file, or the default directory if it does not exist.
    /// </summary>
    public static string ResolveDataDirectory()
    {
        // Starting empty makes Directory.Exists fail, so a missing file, unreadable file or
        // missing key all fall through to the default.
        var dir = string.Empty;

        if (File.Exists(ConfigFile))
        {
            try
            {
                dir = SharpConfig.Configuration.LoadFromFile(ConfigFile)[oo.dav(-2043349757)][oo.dav(-2043367858)].StringValue;
            }
            catch
            {
                // fall back to the default directory
            }
        }

        // A configured path that does not exist is also replaced by the default, which is not
        // itself checked here.
        if (!Directory.Exists(dir))
        {
            return DataPaths.DefaultDataDirectory;
        }

        return dir;
    }
}
