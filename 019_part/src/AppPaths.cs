using System;
using System.IO;

/// <summary>
/// Files and folders the tool works with: the options database beside the program (it holds the
/// code table), the folder the CSV template is offered in, and the desktop.
/// </summary>
internal static class AppPaths {
	public static readonly string FilePathOptions = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "options.db");
	public static readonly string workingCsvDir = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
	public static readonly string DesktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
}
