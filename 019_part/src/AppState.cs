using Telerik.WinControls.UI;

/// <summary>
/// What the main window shares with its dialogs: the folder the database dialogs start in, and
/// its grid, which the main window stores as mainGrid and the bulk-edit dialog reads as Grid.
/// </summary>
internal static class AppState {
	public static string localDBDir;
	public static RadGridView mainGrid;

	public static RadGridView Grid => mainGrid;
}
