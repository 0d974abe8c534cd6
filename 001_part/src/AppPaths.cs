using System;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Holds what the forms share: the main window's tree and the one batch-rename window, each
/// under the two names the forms use, and the mappings file.
/// </summary>
static class AppPaths {
	static FileNameEditorForm fileNameEditor;

	public static RadTreeView MainTree { get; set; }

	public static RadTreeView FileTree => MainTree;

	/// <summary>
	/// Created on first use; its FormClosing only hides it, so the same window comes back.
	/// </summary>
	public static FileNameEditorForm FileNameEditor {
		get {
			if (fileNameEditor == null || fileNameEditor.IsDisposed) {
				fileNameEditor = new FileNameEditorForm();
			}

			return fileNameEditor;
		}
	}

	public static Form AuxiliaryForm => FileNameEditor;

	/// <summary>
	/// The text~id lines of the name mappings, shipped beside the program.
	/// </summary>
	public static string MappingsFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mappings.txt");
}
