/// <summary>
/// Reads a folder path from a setting in a config file under the data folder and returns
/// AppPaths.DefaultFolder when the file is missing, cannot be read, lacks the key, or names a
/// directory that does not exist.
/// </summary>
internal static class DirectoryLocator
{
    public static string ConfigFilePath = AppPaths.DataFolder + StringDecoder.Decode(-1569664677);

    public static string ResolveFolder()
    {
        var folder = string.Empty;

        if (System.IO.File.Exists(ConfigFilePath))
        {
            try
            {
                folder = SharpConfig.Configuration.LoadFromFile(ConfigFilePath)[StringDecoder.Decode(-1569655729)][StringDecoder.Decode(-1569664645)].StringValue;
            }
            catch
            {
            }
        }

        if (!System.IO.Directory.Exists(folder))
        {
            return AppPaths.DefaultFolder;
        }

        return folder;
    }
}
