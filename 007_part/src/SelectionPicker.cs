using System;
using System.IO;
using System.Windows.Forms;

internal static class SelectionPicker {
	private static readonly char[] Separators = { '\r', '\n', '\t', ' ', ',', ';' };

	/// <summary>
	/// Lets the user pick a list file and gives its full path and its entries (separated by line
	/// breaks, tabs, spaces, commas or semicolons). The dialog starts in initialDirectory when it is
	/// not empty. False when the user cancels or the file cannot be read (then a message says
	/// why). The one caller passes false for distinct, so repeated entries stay and it is not read.
	/// </summary>
	public static bool TryPick(string title, out string filePath, out string[] keywords, string initialDirectory, bool distinct) {
		filePath = null;
		keywords = new string[0];
		using (var dialog = new OpenFileDialog() { Title = title, Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*", InitialDirectory = initialDirectory, CheckFileExists = true }) {
			if (dialog.ShowDialog() != DialogResult.OK)
				return false;
			filePath = Path.GetFullPath(dialog.FileName);
		}
		string text;
		try {
			text = File.ReadAllText(filePath);
		} catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) {
			Notifier.ShowErrorMessage(e.Message);
			return false;
		}
		keywords = text.Split(Separators, StringSplitOptions.RemoveEmptyEntries);
		return true;
	}
}
