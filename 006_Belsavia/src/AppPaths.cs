using System;
using System.IO;

/// <summary>
/// Where the tool keeps its files: one settings file (recent folders and preferences) beside
/// the program.
/// </summary>
internal static class AppPaths
{
	public static string ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.ini");
}
