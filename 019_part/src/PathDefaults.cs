using System;

/// <summary>
/// Default folders: the user's documents folder is both the root of the folder browser and the
/// folder the database dialogs start in.
/// </summary>
internal static class PathDefaults {
	public static readonly string defaultFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

	public static string getLocalDBDir() => defaultFolder;
}
