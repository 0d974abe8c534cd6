/*
 * Reads settings from a SharpConfig file in the app directory into a ConfigFile, or builds a
 * default Configuration in memory. TryLoad hands a number from the first section to CheckVersion,
 * stores that same number as Scale, and keeps only the file entries that exist on disk. Warnings
 * appear only when askError is true.
 */
using System.Collections.Generic;
using System.IO;
using SharpConfig;

internal sealed class ConfigFile
{
    public string DirectoryPath;

    public double Scale;

    public int Quality;

    public List<string> Files;

    private ConfigFile()
    {
    }

    /// <summary>
    /// True only if the file exists, parses and passes CheckVersion; a rejected version returns
    /// right after CheckVersion's own warning, so the generic warning below is not shown as well.
    /// </summary>
    public static bool TryLoad(string appdir, out ConfigFile syscfg, bool askError)
    {
        syscfg = null;
        string path = Path.Combine(appdir, Strings.Get(1739830523));
        if (File.Exists(path))
        {
            try
            {
                Configuration configuration = Configuration.LoadFromFile(path);
                Section section = configuration[Strings.Get(1739843536)];
                double doubleValue = configuration[Strings.Get(1739843536)][Strings.Get(1739830474)].DoubleValue;
                if (!CheckVersion(doubleValue, askError))
                {
                    return false;
                }
                syscfg = new ConfigFile
                {
                    DirectoryPath = Path.GetDirectoryName(path),
                    Scale = doubleValue,
                    Quality = section[Strings.Get(1739830488)].IntValue
                };
                section = configuration[Strings.Get(1739830318)];
                syscfg.Files = new List<string>(section.SettingCount);
                foreach (Setting item in section.GetSettingsNamed(Strings.Get(1739830322)))
                {
                    // Each value is relative to DirectoryPath; entries with no file there are
                    // skipped, and the relative text is what gets stored.
                    if (File.Exists(syscfg.DirectoryPath + Strings.Get(1739844960) + item.StringValue))
                    {
                        syscfg.Files.Add(item.StringValue);
                    }
                }
                return true;
            }
            catch
            {
            }
        }
        if (askError)
        {
            UiHelper.ShowWarning(Strings.Get(1739830277));
        }
        return false;
    }

    /// <summary>
    /// Zero, a value MonthCodes has no entry for (its message text depends on whether the value
    /// exceeds 11.0), and a known value that IsNinePointOne rejects all return false; only values
    /// IsNinePointOne accepts pass.
    /// </summary>
    private static bool CheckVersion(double ver, bool askError)
    {
        string text;
        if (ver == 0.0)
        {
            text = Strings.Get(1739830343);
        }
        else if (!MonthCodes.HasEntry(ver))
        {
            bool num = ver > 11.0;
            string encVersionRangeHighExclusive = Strings.Get(1739831077);
            if (!num)
            {
                encVersionRangeHighExclusive = Strings.Get(1739841204);
            }
            text = string.Format(Strings.Get(1739831270), encVersionRangeHighExclusive, ver);
        }
        else
        {
            if (MonthCodes.IsNinePointOne(ver))
            {
                return true;
            }
            text = string.Format(Strings.Get(1739831087), ver);
        }
        if (askError)
        {
            UiHelper.ShowWarning(text);
        }
        return false;
    }

    /// <summary>
    /// Writes the version, initialDepth into the setting TryLoad reads as Quality, and 0 into a
    /// third setting; nothing is saved to disk and no file section is added.
    /// </summary>
    public static Configuration CreateDefault(double ver, int initialDepth)
    {
        Configuration configuration = new Configuration();
        Section section = configuration[Strings.Get(1739843536)];
        section[Strings.Get(1739830474)].DoubleValue = ver;
        section[Strings.Get(1739830488)].IntValue = initialDepth;
        section[Strings.Get(1739831150)].IntValue = 0;
        return configuration;
    }
}
