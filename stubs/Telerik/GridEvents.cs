// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
	public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);
	public delegate void CurrentRowChangedEventHandler(object sender, CurrentRowChangedEventArgs e);
	public delegate void GridViewRowEventHandler(object sender, GridViewRowEventArgs e);
	public delegate void GridViewRowCancelEventHandler(object sender, GridViewRowCancelEventArgs e);
	public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);
	public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);
	public delegate void FilterPopupRequiredEventHandler(object sender, FilterPopupRequiredEventArgs e);
	public delegate void FilterPopupInitializedEventHandler(object sender, FilterPopupInitializedEventArgs e);

	/// <summary>Rows or the filter of a template changed.</summary>
	public class GridViewCollectionChangedEventArgs : EventArgs
	{
		internal GridViewCollectionChangedEventArgs(GridViewTemplate template) {
			GridViewTemplate = template;
		}

		public GridViewTemplate GridViewTemplate { get; }
	}

	public class CurrentRowChangedEventArgs : EventArgs
	{
		internal CurrentRowChangedEventArgs(GridViewRowInfo oldRow, GridViewRowInfo currentRow) {
			OldRow = oldRow;
			CurrentRow = currentRow;
		}

		internal GridViewRowInfo OldRow { get; }

		public GridViewRowInfo CurrentRow { get; }
	}

	public class GridViewRowEventArgs : EventArgs
	{
		internal GridViewRowEventArgs(GridViewRowInfo row) {
			Row = row;
		}

		public GridViewRowInfo Row { get; }
	}

	/// <summary>Rows are about to be deleted by the user; Cancel keeps them.</summary>
	public class GridViewRowCancelEventArgs : CancelEventArgs
	{
		internal GridViewRowCancelEventArgs(IList<GridViewRowInfo> rows) {
			Rows = rows;
		}

		internal IList<GridViewRowInfo> Rows { get; }
	}

	public class GridViewCellEventArgs : EventArgs
	{
	}

	/// <summary>A context menu is about to open; the handler may replace it or cancel.</summary>
	public class ContextMenuOpeningEventArgs : CancelEventArgs
	{
		internal ContextMenuOpeningEventArgs(RadDropDownMenu menu) {
			ContextMenu = menu;
		}

		public RadDropDownMenu ContextMenu { get; set; }
	}

	/// <summary>
	/// The element a row is drawn with. One element serves all rows, so values set for one row
	/// stay until reset; DrawFill with a BackColor fills the row.
	/// </summary>
	public class GridRowElement : LightVisualElement
	{
		public GridViewRowInfo RowInfo { get; internal set; }
	}

	public class RowFormattingEventArgs : EventArgs
	{
		internal RowFormattingEventArgs(GridRowElement rowElement) {
			RowElement = rowElement;
		}

		public GridRowElement RowElement { get; }
	}

	public class FilterPopupRequiredEventArgs : EventArgs
	{
		internal FilterPopupRequiredEventArgs(GridViewDataColumn column) {
			Column = column;
		}

		public GridViewDataColumn Column { get; }

		/// <summary>The popup to show; left null, the grid shows its list popup.</summary>
		public IGridFilterPopup FilterPopup { get; set; }
	}

	public class FilterPopupInitializedEventArgs : EventArgs
	{
		internal FilterPopupInitializedEventArgs(GridViewDataColumn column, IGridFilterPopup popup) {
			Column = column;
			FilterPopup = popup;
		}

		internal GridViewDataColumn Column { get; }

		public IGridFilterPopup FilterPopup { get; }
	}
}
