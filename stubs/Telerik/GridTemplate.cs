// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
	public enum GridViewSelectionMode { FullRowSelect, CellSelect }

	public enum GridViewAutoSizeColumnsMode { None, Fill }

	public enum GridViewClipboardCopyMode { Disable = 0, Enable = 1, EnableWithoutHeaderText = 2 }

	public enum BestFitColumnMode { DisplayedCells, AllCells, FilterCells }

	public enum SystemRowPosition { Top, Bottom }

	/// <summary>The plain table layout; the only view the stand-in draws.</summary>
	public class TableViewDefinition
	{
	}

	/// <summary>
	/// The data of a grid: the bound DataTable, its columns, and two DataViews over it (one
	/// filtered and sorted for display, one plain for all rows).
	/// </summary>
	public class GridViewTemplate
	{
		readonly GridViewColumnCollection columns;
		readonly GridViewRowCollection rows;
		readonly GridViewChildRowCollection childRows;
		readonly List<GridViewRowInfo> allList = new List<GridViewRowInfo>();
		readonly List<GridViewRowInfo> childList = new List<GridViewRowInfo>();
		Dictionary<DataRow, GridViewRowInfo> rowInfos = new Dictionary<DataRow, GridViewRowInfo>();
		readonly FilterDescriptorCollection filterDescriptors = new FilterDescriptorCollection();
		readonly SortDescriptorCollection sortDescriptors = new SortDescriptorCollection();
		object dataSource;
		DataTable table;
		DataView view, allView;
		bool rowsDirty = true, childDirty = true;
		string appliedFilter = string.Empty;
		bool clearingColumnFilters;

		internal GridViewTemplate() {
			columns = new GridViewColumnCollection(this);
			rows = new GridViewRowCollection(this);
			childRows = new GridViewChildRowCollection(new LiveRowList(this, childList));
			filterDescriptors.Clearing += (s, e) => ClearColumnFilters();
			filterDescriptors.Changed += (s, e) => ApplyFilter(true);
			sortDescriptors.Changed += (s, e) => ApplySort();
		}

		/// <summary>The control that shows this template; null while unattached.</summary>
		internal RadGridView Grid { get; set; }

		internal DataTable Table => table;

		internal FilterDescriptorCollection FilterDescriptors => filterDescriptors;

		internal SortDescriptorCollection SortDescriptors => sortDescriptors;

		public object DataSource {
			get => dataSource;
			set => Bind(value);
		}

		public GridViewColumnCollection Columns => columns;

		public GridViewRowCollection Rows => rows;

		public GridViewChildRowCollection ChildRows {
			get {
				EnsureRows();
				return childRows;
			}
		}

		void Bind(object value) {
			if (table != null) {
				table.RowChanged -= Table_RowChanged;
				table.RowDeleted -= Table_RowDeleted;
				table.TableCleared -= Table_TableCleared;
				view.ListChanged -= View_ListChanged;
			}
			foreach (GridViewDataColumn c in columns)
				c.DetachFilter();
			columns.ClearInternal();
			foreach (GridViewRowInfo r in rowInfos.Values)
				r.SetPosition(null, -1);
			rowInfos = new Dictionary<DataRow, GridViewRowInfo>();
			dataSource = value;
			table = value as DataTable;
			view = allView = null;
			MarkDirty();
			if (table != null) {
				view = new DataView(table);
				allView = new DataView(table);
				foreach (DataColumn dc in table.Columns)
					columns.AddInternal(new GridViewDataColumn(this, dc));
				table.RowChanged += Table_RowChanged;
				table.RowDeleted += Table_RowDeleted;
				table.TableCleared += Table_TableCleared;
				view.ListChanged += View_ListChanged;
				List<SortDescriptor> keep = sortDescriptors.Where(d => d.PropertyName != null && table.Columns.Contains(d.PropertyName)).ToList();
				if (keep.Count != sortDescriptors.Count)
					sortDescriptors.Reset(keep);
				view.Sort = SortText();
			}
			ApplyFilter(false);
			Grid?.OnTemplateBound();
		}

		/// <summary>Rows were added or removed: Rows and ChildRows are rebuilt, and the grid shows them again.</summary>
		void MarkDirty() {
			rowsDirty = true;
			Grid?.RequestSync();
		}

		/// <summary>The filtered or sorted rows changed: ChildRows is rebuilt, and the grid shows it again.</summary>
		void MarkChildDirty() {
			childDirty = true;
			Grid?.RequestSync();
		}

		void Table_RowChanged(object sender, DataRowChangeEventArgs e) {
			switch (e.Action) {
				case DataRowAction.Change:
				case DataRowAction.ChangeOriginal:
				case DataRowAction.ChangeCurrentAndOriginal:
					Grid?.RequestSync();
					Grid?.OnRowsChanged(this);
					break;
				case DataRowAction.Add:
				case DataRowAction.Rollback:
					MarkDirty();
					Grid?.OnRowsChanged(this);
					break;
				case DataRowAction.Commit:
					MarkDirty();
					break;
			}
		}

		void Table_RowDeleted(object sender, DataRowChangeEventArgs e) {
			MarkDirty();
			Grid?.OnRowsChanged(this);
		}

		void Table_TableCleared(object sender, DataTableClearEventArgs e) {
			MarkDirty();
			Grid?.OnRowsChanged(this);
		}

		void View_ListChanged(object sender, ListChangedEventArgs e) {
			// A changed value keeps the row set; a row leaving the filter or moving comes as its own event.
			if (e.ListChangedType != ListChangedType.ItemChanged)
				MarkChildDirty();
			else
				Grid?.RequestSync();
		}

		/// <summary>Rebuilds Rows (table order) and ChildRows (filtered, sorted) when the data changed.</summary>
		internal void EnsureRows() {
			if (rowsDirty)
				RebuildRows();
			if (childDirty)
				RebuildChildRows();
		}

		void RebuildRows() {
			rowsDirty = false;
			childDirty = true;
			allList.Clear();
			if (table == null)
				return;
			Dictionary<DataRow, DataRowView> bound = new Dictionary<DataRow, DataRowView>(allView.Count);
			foreach (DataRowView drv in allView)
				bound[drv.Row] = drv;
			Dictionary<DataRow, GridViewRowInfo> keep = new Dictionary<DataRow, GridViewRowInfo>(bound.Count);
			foreach (DataRow r in table.Rows) {
				if (!bound.TryGetValue(r, out DataRowView drv))
					continue;
				if (!rowInfos.TryGetValue(r, out GridViewRowInfo info))
					info = new GridViewRowInfo(this, r);
				info.SetPosition(drv, -1);
				keep[r] = info;
				allList.Add(info);
			}
			foreach (KeyValuePair<DataRow, GridViewRowInfo> old in rowInfos)
				if (!keep.ContainsKey(old.Key))
					old.Value.SetPosition(null, -1);
			rowInfos = keep;
		}

		void RebuildChildRows() {
			childDirty = false;
			foreach (GridViewRowInfo info in childList)
				info.SetPosition(info.BoundItem, -1);
			childList.Clear();
			if (table == null)
				return;
			for (int i = 0; i < view.Count; i++) {
				if (rowInfos.TryGetValue(view[i].Row, out GridViewRowInfo info)) {
					info.SetPosition(info.BoundItem, childList.Count);
					childList.Add(info);
				}
			}
		}

		internal List<GridViewRowInfo> AllRows {
			get {
				EnsureRows();
				return allList;
			}
		}

		internal GridViewRowInfo InfoOf(DataRow row) {
			EnsureRows();
			return row != null && rowInfos.TryGetValue(row, out GridViewRowInfo info) ? info : null;
		}

		void ClearColumnFilters() {
			clearingColumnFilters = true;
			try {
				foreach (GridViewDataColumn c in columns)
					c.FilterDescriptor = null;
			} finally {
				clearingColumnFilters = false;
			}
		}

		internal void OnColumnFilterChanged() {
			if (!clearingColumnFilters)
				ApplyFilter(true);
		}

		string FilterText {
			get {
				List<string> parts = new List<string>();
				string e = filterDescriptors.Expression;
				if (!string.IsNullOrEmpty(e))
					parts.Add(e);
				foreach (GridViewDataColumn c in columns) {
					e = c.FilterDescriptor?.Expression;
					if (!string.IsNullOrEmpty(e))
						parts.Add(e);
				}
				return parts.Count <= 1 ? (parts.Count == 0 ? string.Empty : parts[0]) : "(" + string.Join(") AND (", parts) + ")";
			}
		}

		/// <summary>
		/// Filters the display view with the descriptors' RowFilter text. Text the DataView cannot
		/// evaluate (an unknown column, a date that is no date) matches no row.
		/// </summary>
		internal void ApplyFilter(bool raise) {
			string text = FilterText;
			if (view != null) {
				try {
					view.RowFilter = text;
				} catch (Exception) {
					view.RowFilter = "1 = 0";
				}
			}
			MarkChildDirty();
			bool changed = text != appliedFilter;
			appliedFilter = text;
			if (changed && raise)
				Grid?.OnFilterChanged(this);
		}

		string SortText() {
			if (table == null)
				return string.Empty;
			return string.Join(", ", sortDescriptors
				.Where(d => d.PropertyName != null && table.Columns.Contains(d.PropertyName))
				.Select(d => "[" + d.PropertyName + "]" + (d.Direction == ListSortDirection.Descending ? " DESC" : " ASC")));
		}

		void ApplySort() {
			if (view != null) {
				view.Sort = SortText();
				MarkChildDirty();
			}
			Grid?.OnSortChanged();
		}

		/// <summary>The sort direction of a column, or null when it is not sorted.</summary>
		internal ListSortDirection? SortDirectionOf(string name) {
			SortDescriptor d = sortDescriptors.FirstOrDefault(s => string.Equals(s.PropertyName, name, StringComparison.OrdinalIgnoreCase));
			return d == null ? (ListSortDirection?)null : d.Direction;
		}

		/// <summary>Header click: ascending, then descending, then unsorted.</summary>
		internal void CycleSort(string name) {
			ListSortDirection? current = SortDirectionOf(name);
			if (current == null)
				SortBy(name, ListSortDirection.Ascending);
			else if (current == ListSortDirection.Ascending)
				SortBy(name, ListSortDirection.Descending);
			else
				sortDescriptors.Clear();
		}

		internal void SortBy(string name, ListSortDirection direction) {
			sortDescriptors.Reset(new[] { new SortDescriptor(name, direction) });
		}
	}

	/// <summary>The grid's own template, with the grid-wide switches the designer sets.</summary>
	public class MasterGridViewTemplate : GridViewTemplate, ISupportInitialize
	{
		bool allowAddNewRow = true, allowDeleteRow = true, allowColumnReorder = true, allowRowResize = true;
		bool enableFiltering, enableSorting = true, showFilteringRow = true, showHeaderCellButtons;
		bool enableAlternatingRowColor, showColumnHeaders = true, showRowHeaderColumn = true, readOnly, multiSelect;
		GridViewSelectionMode selectionMode = GridViewSelectionMode.FullRowSelect;
		GridViewAutoSizeColumnsMode autoSizeColumnsMode;
		GridViewClipboardCopyMode clipboardCopyMode = GridViewClipboardCopyMode.Enable;
		SystemRowPosition addNewRowPosition = SystemRowPosition.Bottom;

		internal MasterGridViewTemplate() {
		}

		void Set<T>(ref T field, T value) {
			field = value;
			Grid?.ApplySettings();
		}

		public SystemRowPosition AddNewRowPosition { get => addNewRowPosition; set => Set(ref addNewRowPosition, value); }
		public bool AllowAddNewRow { get => allowAddNewRow; set => Set(ref allowAddNewRow, value); }
		public bool AllowDeleteRow { get => allowDeleteRow; set => Set(ref allowDeleteRow, value); }
		public bool AllowCellContextMenu { get; set; } = true;
		public bool AllowColumnHeaderContextMenu { get; set; } = true;
		public bool AllowColumnChooser { get; set; } = true;
		public bool AllowColumnReorder { get => allowColumnReorder; set => Set(ref allowColumnReorder, value); }
		public bool AllowRowResize { get => allowRowResize; set => Set(ref allowRowResize, value); }
		public bool AllowRowReorder { get; set; }
		public bool AllowDragToGroup { get; set; } = true;
		public bool EnableGrouping { get; set; } = true;
		public bool EnableFiltering { get => enableFiltering; set => Set(ref enableFiltering, value); }
		public bool EnableSorting { get => enableSorting; set => Set(ref enableSorting, value); }
		public bool ShowFilteringRow { get => showFilteringRow; set => Set(ref showFilteringRow, value); }
		public bool ShowHeaderCellButtons { get => showHeaderCellButtons; set => Set(ref showHeaderCellButtons, value); }
		public bool EnableAlternatingRowColor { get => enableAlternatingRowColor; set => Set(ref enableAlternatingRowColor, value); }
		public bool ShowColumnHeaders { get => showColumnHeaders; set => Set(ref showColumnHeaders, value); }
		public bool ShowRowHeaderColumn { get => showRowHeaderColumn; set => Set(ref showRowHeaderColumn, value); }
		public GridViewSelectionMode SelectionMode { get => selectionMode; set => Set(ref selectionMode, value); }
		public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => autoSizeColumnsMode; set => Set(ref autoSizeColumnsMode, value); }
		public TableViewDefinition ViewDefinition { get; set; } = new TableViewDefinition();

		internal bool ReadOnly { get => readOnly; set => Set(ref readOnly, value); }
		internal bool MultiSelect { get => multiSelect; set => Set(ref multiSelect, value); }
		internal GridViewClipboardCopyMode ClipboardCopyMode { get => clipboardCopyMode; set => Set(ref clipboardCopyMode, value); }

		public void BestFitColumns() {
			Grid?.BestFitColumns();
		}

		public void BeginInit() {
		}

		public void EndInit() {
		}
	}

	/// <summary>Moves the selection and deletes the selected rows.</summary>
	public interface IGridNavigator
	{
		bool SelectRow(GridViewRowInfo row);
		bool SelectFirstRow();
		bool SelectLastRow();
		bool SelectNextRow(int step);
		void DeleteSelectedRows();
	}

	sealed class GridNavigator : IGridNavigator
	{
		readonly RadGridView grid;

		internal GridNavigator(RadGridView grid) {
			this.grid = grid;
		}

		public bool SelectRow(GridViewRowInfo row) {
			return grid.SelectRowCore(row);
		}

		public bool SelectFirstRow() {
			GridViewChildRowCollection rows = grid.ChildRows;
			return rows.Count != 0 && grid.SelectRowCore(rows[0]);
		}

		public bool SelectLastRow() {
			GridViewChildRowCollection rows = grid.ChildRows;
			return rows.Count != 0 && grid.SelectRowCore(rows[rows.Count - 1]);
		}

		/// <summary>Moves the current row step rows on among ChildRows, stopping at the last.</summary>
		public bool SelectNextRow(int step) {
			GridViewChildRowCollection rows = grid.ChildRows;
			int index = grid.CurrentRow == null ? -1 : grid.CurrentRow.Index;
			return rows.Count != 0 && grid.SelectRowCore(rows[Math.Min(index + step, rows.Count - 1)]);
		}

		public void DeleteSelectedRows() {
			grid.DeleteSelectedRowsCore();
		}
	}
}
