using System;
using System.Collections.Generic;
using System.IO;
using Telerik.WinControls.UI;

/// <summary>
/// What the main window shares with its dialogs.
/// </summary>
internal static class AppState {
	public static RadGridView CurrentGridView;

	/// <summary>
	/// The same grid as CurrentGridView, under the name the filter dialog reads.
	/// </summary>
	public static RadGridView Grid => CurrentGridView;

	public static FilterDialog FilterDialog;

	/// <summary>
	/// Index of the label (LookupTables.GetLabel) whose files the scan opens.
	/// </summary>
	public static int SearchLimit;

	public static string DataPath;

	/// <summary>
	/// The sources a search reads, rebuilt on every search click.
	/// </summary>
	public static List<DatabaseSource> EnabledSources = new List<DatabaseSource>();
}

internal static class AppPaths {
	/// <summary>
	/// The folder of the program, without a trailing separator.
	/// </summary>
	public static string ProgramDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

	/// <summary>
	/// Where the log and the settings file live; it ends with a separator, because callers
	/// concatenate file names to it.
	/// </summary>
	public static string DataFolder = ProgramDirectory + Path.DirectorySeparatorChar;

	/// <summary>
	/// The user's documents folder: exports go there until a data folder is set.
	/// </summary>
	public static string DefaultDataPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
}

internal static class Paths {
	public static string ConfigFilePath => ConfigPaths.ConfigPath;
}

internal static class Options {
	public static bool IsOptimizeRender = true;
}
