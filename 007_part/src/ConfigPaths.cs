using SharpConfig;
using System.Linq;

internal static class ConfigPaths
{
	public static string ConfigPath = string.Concat(AppPaths.DataFolder, ResourceStrings.cdk(-408652422));
	/// <summary>
	/// Falls back to AppPaths.ProgramDirectory when the file is missing, reading fails, or the stored folder
	/// does not exist.
	/// </summary>
	public static string GetDataDirectory()
	{
		string path = string.Empty;
		if (System.IO.File.Exists(ConfigPath))
		{
			try
			{
				path = SharpConfig.Configuration.LoadFromFile(ConfigPath)[ResourceStrings.cdk(-408674237)][ResourceStrings.cdk(-408652454)].StringValue;
			}
			catch
			{
			}
		}
		if (!System.IO.Directory.Exists(path))
		{
			return AppPaths.ProgramDirectory;
		}
		return path;
	}
}
