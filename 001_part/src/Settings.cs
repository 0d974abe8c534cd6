using System;
using System.IO;

/// <summary>
/// Where the program keeps its settings: the ini file that holds the recent folders.
/// </summary>
static class Settings {
	public static string Config => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.ini");
}
