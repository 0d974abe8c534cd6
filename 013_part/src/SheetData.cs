using System.Data;
using Telerik.WinControls.UI;

/// <summary>
/// What a page holds (kept in its Tag): the grid, the table bound to it, and whether the table's
/// column names come from a header row.
/// </summary>
internal sealed class SheetData {
	public RadGridView Grid;

	public DataTable Table;

	public bool HasHeader;

	public SheetData(RadGridView grid, DataTable table) {
		Grid = grid;
		Table = table;
	}
}
