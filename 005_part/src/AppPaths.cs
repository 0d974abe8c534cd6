using System;
using System.IO;

/// <summary>
/// Files beside the program.
/// </summary>
internal static class AppPaths
{
	private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

	/// <summary>The column rules (SharpConfig).</summary>
	public static string RulesFile = Path.Combine(Folder, "Rules.ini");

	/// <summary>The SQLite database holding the id-to-name table.</summary>
	public static string NamesDatabase = Path.Combine(Folder, "Names.db");

	/// <summary>The portal login settings (SharpConfig).</summary>
	public static string SettingsFile = Path.Combine(Folder, "Settings.ini");
}
