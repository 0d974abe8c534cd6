using Telerik.WinControls.UI;

/// <summary>
/// The main window's grid, for the dialogs that edit its rows.
/// </summary>
internal static class GridRegistry {
	public static RadGridView ActiveGrid { get; set; }
}
