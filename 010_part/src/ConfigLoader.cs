using System.Collections.Generic;
using System.IO;
using SharpConfig;

/// <summary>
/// A case's settings file: its version and second value, and the case files listed under Copy
/// (the section and key ExportForm writes).
/// </summary>
public sealed class ConfigLoader
{
    private const string SettingsSection = "Settings";

    public string FolderPath;

    public List<string> FileNames;

    public double Version;

    public int Value;

    private ConfigLoader()
    {
    }

    /// <summary>
    /// The settings a new case file starts with: its version and second value.
    /// </summary>
    public static Configuration LoadConfiguration(double version, int value)
    {
        Configuration configuration = new Configuration();
        Section section = configuration[SettingsSection];
        section["Version"].DoubleValue = version;
        section["Value"].IntValue = value;
        return configuration;
    }

    /// <summary>
    /// Reads the case settings file; listed files missing beside it are skipped. False when the
    /// file is missing or cannot be read.
    /// </summary>
    public static bool TryLoad(string settingsPath, out ConfigLoader loader)
    {
        loader = null;
        if (!File.Exists(settingsPath))
            return false;
        try
        {
            Configuration configuration = Configuration.LoadFromFile(settingsPath);
            Section settings = configuration[SettingsSection];
            loader = new ConfigLoader
            {
                FolderPath = Path.GetDirectoryName(Path.GetFullPath(settingsPath)),
                Version = settings["Version"].DoubleValue,
                Value = settings["Value"].IntValue,
                FileNames = new List<string>()
            };
            foreach (Setting file in configuration["Copy"].GetSettingsNamed("CopyFile"))
            {
                if (File.Exists(Path.Combine(loader.FolderPath, file.StringValue)))
                    loader.FileNames.Add(file.StringValue);
            }
            return true;
        }
        catch (System.Exception ex) when (ex is System.FormatException || ex is IOException)
        {
            loader = null;
            return false;
        }
    }
}
