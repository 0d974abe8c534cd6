using System;
using Telerik.WinControls.UI;

//*************************************************************************
//  Class: GridOptions
//
/// <summary>
/// Options applied to a grid view.
/// </summary>
//*************************************************************************

internal sealed class GridOptions
{
	public Boolean ShowGroupPanel;
	public Boolean ShowFilter;
	public Boolean AllowSort;
	public Boolean AllowGrouping;
	public Boolean IsReadOnly;
	public Boolean ShowRowHeader;
	public Boolean AutoSize;
	/// <summary>
	/// Fields without an initializer default to false. The ones from here down start true.
	/// </summary>
	public Boolean AllowResize = true;
	public Boolean AllowReorder = true;
	public Boolean ShowTotals = true;
	public Boolean ShowHeader = true;
	public Boolean AllowEditing = true;
	public Boolean AllowCopy = true;
	public Boolean AllowPaste = true;
	/// <summary>
	/// Selection starts per cell, not per row.
	/// </summary>
	public GridViewSelectionMode SelectionMode =
		GridViewSelectionMode.CellSelect;
	public Boolean ShowIndicators = true;
	/// <summary>
	/// Set to false by 014 before the options are applied; which grid setting it stands for is not
	/// in the repository.
	/// </summary>
	public Boolean djn = true;

	//*************************************************************
	//  Static Field: Default
	//
	/// <summary>
	/// The default options.
	/// </summary>
	//*************************************************************

	public static GridOptions Default = new GridOptions();
}
