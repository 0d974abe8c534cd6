/*
 * Loads a configuration file from a given directory with SharpConfig. It checks the stored version
 * value against MonthCodes, then collects the plugin file names listed in one section whose files
 * exist beside the configuration file. CreateDefault builds a fresh configuration in memory and
 * does not save it. It writes the version under the same key that TryLoad reads, and writes the
 * timeout under the key that TryLoad reads into Format.
 */
using System;
using System.Collections.Generic;
using System.IO;

internal sealed class ConfigData
{
    public string DirectoryPath; // the directory in which the configuration file was found.
    public double Version;
    public int Format;
    public List<string> FileNames; // the file name only! NOT the full path

    private ConfigData()
    {
    }

    public static bool TryLoad(string directory, out ConfigData result, bool displayErrorMessage)
    {
        result = null;
        string cfgPath = Path.Combine(directory, StringTable.Get(1064342053));
        if (File.Exists(cfgPath))
        {
            try
            {
                global::SharpConfig.Configuration c = global::SharpConfig.Configuration.LoadFromFile(cfgPath);
                global::SharpConfig.Section preferencesSection = c[StringTable.Get(1064344324)];
                double hostVersion = preferencesSection[StringTable.Get(1064362625)].DoubleValue;
                // The version check shows its own message, so this early return skips the generic
                // error shown at the end.
                if (IsVersionValidForExecutingAssembly(hostVersion, displayErrorMessage) == false)
                    return false;
                result = new ConfigData()
                {
                    DirectoryPath = Path.GetDirectoryName(cfgPath),
                    Version = hostVersion,
                    Format = preferencesSection[StringTable.Get(1064342068)].IntValue
                };
                global::SharpConfig.Section pluginNames = c[StringTable.Get(1064342086)];
                // The capacity counts every setting in the section, although only the settings
                // with one name are read, so it is only a size hint.
                result.FileNames = new List<string>(pluginNames.SettingCount);
                foreach (global::SharpConfig.Setting s in pluginNames.GetSettingsNamed(StringTable.Get(1064342090)))
                {
                    // The path is built by concatenating a separator string from StringTable, not
                    // with Path.Combine. Listed names whose file is missing are dropped without
                    // notice. Only the bare name is stored.
                    string candidatePlugin = result.DirectoryPath + StringTable.Get(1064343582) + s.StringValue;
                    if (File.Exists(candidatePlugin))
                        result.FileNames.Add(s.StringValue);
                }
                return true;
            }
            catch
            {
                // the configuration file is corrupt;
            }
        }
        // Reached when the file does not exist or when loading or reading it threw.
        if (displayErrorMessage)
        {
            ApplicationUi.ShowError(StringTable.Get(1064342097));
        }
        return false;
    }

    /// <summary>
    /// A static method that checks whether the provided version is valid for this assembly
    /// </summary>
    private static bool IsVersionValidForExecutingAssembly(double version, bool displayErrorMessage)
    {
        string message;
        if (version == 0)
        {
            message = StringTable.Get(1064342431);
        }
        else if (!MonthCodes.HasEntry(version))
        {
            // The format argument depends on the version: 12 picks the first string, and 9 picks
            // the second.
            message = string.Format(StringTable.Get(1064342526), version > 11 ? StringTable.Get(1064342321) : StringTable.Get(1064357410), version);
        }
        else if (!MonthCodes.IsNinePointOne(version))
        {
            // A known version passes only when MonthCodes.IsNinePointOne accepts it. Every other
            // known version gets this message.
            message = string.Format(StringTable.Get(1064342343), version);
        }
        else
            return true;
        if (displayErrorMessage)
            ApplicationUi.ShowError(message);
        return false;
    }

    public static global::SharpConfig.Configuration CreateDefault(double version, int timeoutInMinutes)
    {
        global::SharpConfig.Configuration c = new global::SharpConfig.Configuration();
        global::SharpConfig.Section preferencesSection = c[StringTable.Get(1064344324)];
        preferencesSection[StringTable.Get(1064362625)].DoubleValue = version;
        preferencesSection[StringTable.Get(1064342068)].IntValue = timeoutInMinutes;
        preferencesSection[StringTable.Get(1064340614)].IntValue = 0;
        return c;
    }
}
