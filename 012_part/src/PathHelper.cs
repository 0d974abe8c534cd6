using System.Windows.Forms;

internal static class PathHelper {
	/// <summary>
	/// Asks for a folder, starting at initialFolder; false when the user cancels.
	/// </summary>
	public static bool TryGetExportFolder(string initialFolder, string description, out string folder) {
		folder = null;
		using (FolderBrowserDialog dialog = new FolderBrowserDialog() { SelectedPath = initialFolder, Description = description }) {
			if (dialog.ShowDialog() != DialogResult.OK) return false;
			folder = dialog.SelectedPath;
			return true;
		}
	}
}
