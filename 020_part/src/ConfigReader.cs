/// <summary>
/// Reads an ini file into a configuration. A missing or malformed file throws.
/// </summary>
internal static class ConfigReader
{
    public static SharpConfig.Configuration Load(string path)
    {
        return SharpConfig.Configuration.LoadFromFile(path);
    }
}
