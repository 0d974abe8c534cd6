using System;
using System.Configuration;
using System.IO;

/// <summary>
/// Where the record database lives and where template files are offered, read from the
/// application's .config file (keys DatabasePath and OutputDirectory). A relative database path
/// is taken from the program's folder.
/// </summary>
internal static class AppSettings {
	public static string DatabasePath { get; set; } = Resolve(ConfigurationManager.AppSettings["DatabasePath"]);
	public static string OutputDirectory { get; set; } = ConfigurationManager.AppSettings["OutputDirectory"] ?? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

	static string Resolve(string path) => string.IsNullOrEmpty(path) ? string.Empty : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
}
