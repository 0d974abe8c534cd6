// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
	/// <summary>
	/// A grid over a DataTable. A DataView filters the rows with the RowFilter text of the grid's
	/// FilterDescriptors and every column's FilterDescriptor and sorts them by the SortDescriptors
	/// (which header clicks set); a DataGridView in virtual mode shows those rows (ChildRows) and
	/// writes edits back to the DataRows.
	/// </summary>
	public class RadGridView : RadControl
	{
		const int FilterButtonWidth = 16;

		readonly MasterGridViewTemplate master = new MasterGridViewTemplate();
		readonly GridDataView dgv;
		readonly Panel filterRow = new Panel();
		readonly Panel searchRow = new Panel();
		readonly Panel addNewRow = new Panel();
		readonly TextBox searchBox = new TextBox();
		readonly Dictionary<GridViewDataColumn, TextBox> filterBoxes = new Dictionary<GridViewDataColumn, TextBox>();
		readonly GridViewInfo masterView;
		readonly GridNavigator navigator;
		readonly GridRowElement rowElement = new GridRowElement();
		GridViewColumnChooser columnChooser;
		RadDropDownMenu cellMenu, headerMenu;
		GridViewRowInfo lastCurrent;
		List<GridViewRowInfo> shown = new List<GridViewRowInfo>();
		int updateCount;
		bool rowsChangedPending, syncingFilterBoxes, allowSearchRow, currentCheckPending, pendingSync, syncPosted, syncing, selectFirstOnSync;
		BestFitColumnMode? pendingBestFit;
		string searchText = string.Empty;

		public RadGridView() {
			master.Grid = this;
			dgv = new GridDataView {
				Dock = DockStyle.Fill,
				VirtualMode = true,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				BackgroundColor = SystemColors.Window,
				EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
			};
			filterRow.Dock = DockStyle.Top;
			filterRow.Height = 22;
			filterRow.Visible = false;
			searchRow.Dock = DockStyle.Top;
			searchRow.Height = 26;
			searchRow.Visible = false;
			Label searchLabel = new Label { Text = "Search", AutoSize = true, Location = new Point(4, 6) };
			searchBox.Location = new Point(60, 2);
			searchBox.Width = 200;
			searchBox.TextChanged += (s, e) => {
				searchText = searchBox.Text;
				dgv.Invalidate();
				FindNext(true);
			};
			searchBox.KeyDown += (s, e) => {
				if (e.KeyCode == Keys.Enter) {
					FindNext(false);
					e.SuppressKeyPress = true;
				}
			};
			searchRow.Controls.Add(searchLabel);
			searchRow.Controls.Add(searchBox);
			addNewRow.Dock = DockStyle.Bottom;
			addNewRow.Height = 22;
			addNewRow.Visible = false;
			LinkLabel addNewLink = new LinkLabel { Text = "Click here to add a new row", AutoSize = true, Location = new Point(4, 4) };
			addNewLink.LinkClicked += (s, e) => {
				DataGridViewColumn first = FirstVisibleColumn();
				if (first?.Tag is GridViewDataColumn column)
					AddNewRowAndEdit(column);
			};
			addNewRow.Controls.Add(addNewLink);
			// The fill control goes first so that it is docked last, inside the other rows.
			Controls.Add(dgv);
			Controls.Add(addNewRow);
			Controls.Add(filterRow);
			Controls.Add(searchRow);
			masterView = new GridViewInfo(new GridViewRowInfo(master));
			navigator = new GridNavigator(this);

			// The DataGridView passes through "no current cell" while it rebinds or refilters; the
			// check runs once it has settled, so CurrentRowChanged reports only the outcome.
			dgv.CurrentCellChanged += (s, e) => {
				if (syncing)
					return;
				if (!dgv.IsHandleCreated) {
					CheckCurrentRow();
				} else if (!currentCheckPending) {
					currentCheckPending = true;
					dgv.BeginInvoke((Action)(() => {
						currentCheckPending = false;
						if (!IsDisposed)
							CheckCurrentRow();
					}));
				}
			};
			dgv.CellValueNeeded += Dgv_CellValueNeeded;
			dgv.CellValuePushed += Dgv_CellValuePushed;
			dgv.KeyDown += (s, e) => {
				if (e.KeyCode == Keys.Delete && master.AllowDeleteRow && !master.ReadOnly && !dgv.IsCurrentCellInEditMode) {
					DeleteSelectedRowsCore();
					e.Handled = true;
				}
			};
			dgv.CellFormatting += Dgv_CellFormatting;
			dgv.RowPrePaint += Dgv_RowPrePaint;
			dgv.CellPainting += Dgv_CellPainting;
			dgv.ColumnHeaderMouseClick += Dgv_ColumnHeaderMouseClick;
			dgv.CellMouseDown += Dgv_CellMouseDown;
			dgv.CellMouseClick += Dgv_CellMouseClick;
			dgv.DataError += (s, e) => e.ThrowException = false;
			dgv.ColumnDisplayIndexChanged += (s, e) => {
				if (!syncing) {
					master.Columns.SortByDisplayIndex();
					LayoutFilterRow();
				}
			};
			dgv.ColumnWidthChanged += (s, e) => LayoutFilterRow();
			dgv.ColumnStateChanged += (s, e) => LayoutFilterRow();
			dgv.RowHeadersWidthChanged += (s, e) => LayoutFilterRow();
			dgv.Scroll += (s, e) => LayoutFilterRow();
			dgv.SizeChanged += (s, e) => LayoutFilterRow();
			dgv.HandleCreated += (s, e) => {
				if (pendingSync)
					RequestSync();
				ApplyPendingBestFit();
			};
			dgv.VisibleChanged += (s, e) => ApplyPendingBestFit();
			ApplySettings();
		}

		/// <summary>A DataGridView that paints without flicker.</summary>
		sealed class GridDataView : DataGridView
		{
			public GridDataView() {
				DoubleBuffered = true;
			}
		}

		#region Events

		public event GridViewCollectionChangedEventHandler FilterChanged;
		public event GridViewCollectionChangedEventHandler RowsChanged;
		public event CurrentRowChangedEventHandler CurrentRowChanged;
		public event GridViewRowEventHandler DefaultValuesNeeded;
		public event GridViewRowCancelEventHandler UserDeletingRow;
		public event ContextMenuOpeningEventHandler ContextMenuOpening;
		public event RowFormattingEventHandler RowFormatting;
		public event FilterPopupRequiredEventHandler FilterPopupRequired;
		public event FilterPopupInitializedEventHandler FilterPopupInitialized;

		internal void OnFilterChanged(GridViewTemplate template) {
			OnFilterUiChanged();
			FilterChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(template));
		}

		internal void OnRowsChanged(GridViewTemplate template) {
			if (updateCount > 0) {
				rowsChangedPending = true;
				return;
			}
			RowsChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(template));
		}

		#endregion

		#region Data

		public MasterGridViewTemplate MasterTemplate => master;

		public GridViewInfo MasterView => masterView;

		/// <summary>A DataTable (or null); columns are made from its columns.</summary>
		public object DataSource {
			get => master.DataSource;
			set => master.DataSource = value;
		}

		public GridViewColumnCollection Columns => master.Columns;

		public int ColumnCount => master.Columns.Count;

		/// <summary>All rows of the table.</summary>
		public GridViewRowCollection Rows => master.Rows;

		public int RowCount => master.Rows.Count;

		/// <summary>The rows left after filtering, in display order.</summary>
		public GridViewChildRowCollection ChildRows => master.ChildRows;

		public FilterDescriptorCollection FilterDescriptors => master.FilterDescriptors;

		public SortDescriptorCollection SortDescriptors => master.SortDescriptors;

		public IGridNavigator GridNavigator => navigator;

		/// <summary>Shows the columns of the bound template.</summary>
		internal void OnTemplateBound() {
			syncing = true;
			try {
				dgv.Rows.Clear();
				dgv.Columns.Clear();
				shown = new List<GridViewRowInfo>();
				foreach (GridViewDataColumn c in master.Columns)
					dgv.Columns.Add(c.Column);
			} finally {
				syncing = false;
			}
			foreach (KeyValuePair<GridViewDataColumn, TextBox> pair in filterBoxes.ToList()) {
				if (!master.Columns.Contains(pair.Key)) {
					filterBoxes.Remove(pair.Key);
					pair.Value.Dispose();
				}
			}
			OnSortChanged();
			OnFilterUiChanged();
			OnColumnVisibilityChanged();
			ApplySettings();
			selectFirstOnSync = true;
			RequestSync();
		}

		/// <summary>Asks for the shown rows to be brought up to date once the current work is done.</summary>
		internal void RequestSync() {
			pendingSync = true;
			if (dgv.IsHandleCreated && !syncPosted && !dgv.IsDisposed) {
				syncPosted = true;
				dgv.BeginInvoke((Action)(() => {
					syncPosted = false;
					if (pendingSync && !dgv.IsDisposed)
						SyncNow();
				}));
			}
		}

		void EnsureSynced() {
			if (pendingSync)
				SyncNow();
		}

		/// <summary>
		/// Shows ChildRows. The current row stays current where it is still shown; otherwise the
		/// first row becomes current.
		/// </summary>
		void SyncNow() {
			pendingSync = false;
			DataGridViewCell cell = dgv.CurrentCell;
			GridViewRowInfo current = cell != null ? RowInfoAt(cell.RowIndex) : null;
			int columnIndex = cell?.ColumnIndex ?? -1;
			master.EnsureRows();
			List<GridViewRowInfo> rows = new List<GridViewRowInfo>(master.ChildRows);
			int count = dgv.Columns.Count == 0 ? 0 : rows.Count;
			syncing = true;
			try {
				if (dgv.IsCurrentCellInEditMode)
					dgv.CancelEdit();
				shown = rows;
				if (dgv.RowCount != count) {
					// Removing rows one by one is slow; clearing first is not.
					if (dgv.RowCount - count > 64)
						dgv.Rows.Clear();
					dgv.RowCount = count;
				}
				int index = current == null ? -1 : rows.IndexOf(current);
				if (index < 0 && (cell != null || selectFirstOnSync) && count != 0)
					index = 0;
				selectFirstOnSync = false;
				if (index >= 0) {
					DataGridViewColumn column = columnIndex >= 0 && columnIndex < dgv.Columns.Count && dgv.Columns[columnIndex].Visible ? dgv.Columns[columnIndex] : FirstVisibleColumn();
					if (column != null && (dgv.CurrentCell == null || dgv.CurrentCell.RowIndex != index)) {
						try {
							dgv.CurrentCell = dgv.Rows[index].Cells[column.Index];
						} catch (InvalidOperationException) {
						}
					}
				}
				dgv.Invalidate();
			} finally {
				syncing = false;
			}
			CheckCurrentRow();
		}

		void Dgv_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e) {
			DataRow row = e.RowIndex >= 0 && e.RowIndex < shown.Count ? shown[e.RowIndex].DataRow : null;
			if (row == null || row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
				return;
			if (dgv.Columns[e.ColumnIndex].Tag is GridViewDataColumn column && row.Table.Columns.Contains(column.Name))
				e.Value = row[column.Name];
		}

		/// <summary>An edited value goes to the DataRow; a value the column refuses is reported and dropped.</summary>
		void Dgv_CellValuePushed(object sender, DataGridViewCellValueEventArgs e) {
			DataRow row = e.RowIndex >= 0 && e.RowIndex < shown.Count ? shown[e.RowIndex].DataRow : null;
			if (row == null || row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
				return;
			if (!(dgv.Columns[e.ColumnIndex].Tag is GridViewDataColumn column) || !row.Table.Columns.Contains(column.Name))
				return;
			try {
				row[column.Name] = e.Value ?? DBNull.Value;
			} catch (Exception ex) when (ex is ArgumentException || ex is InvalidCastException || ex is FormatException || ex is DataException) {
				MessageBox.Show(ex.Message);
			}
			RequestSync();
		}

		public void BeginUpdate() {
			if (updateCount++ == 0)
				dgv.SuspendLayout();
		}

		public void EndUpdate() {
			if (updateCount == 0)
				return;
			if (--updateCount == 0) {
				dgv.ResumeLayout();
				dgv.Invalidate();
				if (rowsChangedPending) {
					rowsChangedPending = false;
					OnRowsChanged(master);
				}
			}
		}

		#endregion

		#region Settings

		public bool AllowAddNewRow { get => master.AllowAddNewRow; set => master.AllowAddNewRow = value; }
		public bool AllowCellContextMenu { get => master.AllowCellContextMenu; set => master.AllowCellContextMenu = value; }
		public bool AllowColumnChooser { get => master.AllowColumnChooser; set => master.AllowColumnChooser = value; }
		public bool AllowColumnHeaderContextMenu { get => master.AllowColumnHeaderContextMenu; set => master.AllowColumnHeaderContextMenu = value; }
		public bool AllowColumnReorder { get => master.AllowColumnReorder; set => master.AllowColumnReorder = value; }
		public bool AllowRowResize { get => master.AllowRowResize; set => master.AllowRowResize = value; }
		public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => master.AutoSizeColumnsMode; set => master.AutoSizeColumnsMode = value; }
		public bool EnableAlternatingRowColor { get => master.EnableAlternatingRowColor; set => master.EnableAlternatingRowColor = value; }
		public bool EnableFiltering { get => master.EnableFiltering; set => master.EnableFiltering = value; }
		public bool EnableGrouping { get => master.EnableGrouping; set => master.EnableGrouping = value; }
		public bool EnableSorting { get => master.EnableSorting; set => master.EnableSorting = value; }
		public bool MultiSelect { get => master.MultiSelect; set => master.MultiSelect = value; }
		public bool ReadOnly { get => master.ReadOnly; set => master.ReadOnly = value; }
		public GridViewSelectionMode SelectionMode { get => master.SelectionMode; set => master.SelectionMode = value; }
		public bool ShowFilteringRow { get => master.ShowFilteringRow; set => master.ShowFilteringRow = value; }
		public bool ShowHeaderCellButtons { get => master.ShowHeaderCellButtons; set => master.ShowHeaderCellButtons = value; }
		public bool ShowRowHeaderColumn { get => master.ShowRowHeaderColumn; set => master.ShowRowHeaderColumn = value; }
		public GridViewClipboardCopyMode ClipboardCopyMode { get => master.ClipboardCopyMode; set => master.ClipboardCopyMode = value; }
		public bool EnableFastScrolling { get; set; }
		public bool ShowGroupPanel { get; set; } = true;

		/// <summary>Shows a search box above the grid; matching cells are marked and Enter moves to the next.</summary>
		public bool AllowSearchRow {
			get => allowSearchRow;
			set {
				allowSearchRow = value;
				searchRow.Visible = value;
				if (!value)
					searchBox.Text = string.Empty;
			}
		}

		/// <summary>Carries the template's switches over to the DataGridView.</summary>
		internal void ApplySettings() {
			if (dgv == null)
				return;
			dgv.ReadOnly = master.ReadOnly;
			addNewRow.Visible = master.AllowAddNewRow && !master.ReadOnly && master.Table != null;
			addNewRow.Dock = master.AddNewRowPosition == SystemRowPosition.Top ? DockStyle.Top : DockStyle.Bottom;
			dgv.AllowUserToOrderColumns = master.AllowColumnReorder;
			dgv.AllowUserToResizeRows = master.AllowRowResize;
			dgv.MultiSelect = master.MultiSelect;
			DataGridViewSelectionMode mode = master.SelectionMode == GridViewSelectionMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
			if (dgv.SelectionMode != mode)
				dgv.SelectionMode = mode;
			dgv.ColumnHeadersVisible = master.ShowColumnHeaders;
			dgv.RowHeadersVisible = master.ShowRowHeaderColumn;
			dgv.AlternatingRowsDefaultCellStyle.BackColor = master.EnableAlternatingRowColor ? Color.FromArgb(240, 244, 250) : Color.Empty;
			dgv.AutoSizeColumnsMode = master.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			switch (master.ClipboardCopyMode) {
				case GridViewClipboardCopyMode.Disable: dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable; break;
				case GridViewClipboardCopyMode.EnableWithoutHeaderText: dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText; break;
				default: dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText; break;
			}
			OnFilterUiChanged();
		}

		#endregion

		#region Columns

		public GridViewColumnChooser ColumnChooser => columnChooser ?? (columnChooser = new GridViewColumnChooser(this));

		internal void OnColumnVisibilityChanged() {
			if (columnChooser != null && !columnChooser.IsDisposed && columnChooser.Visible)
				columnChooser.RefreshList();
			LayoutFilterRow();
		}

		public void BestFitColumns() {
			BestFitColumns(BestFitColumnMode.DisplayedCells);
		}

		/// <summary>Sizes the columns to their content; before the grid is shown this waits until it is.</summary>
		public void BestFitColumns(BestFitColumnMode mode) {
			if (!dgv.IsHandleCreated || !dgv.Visible) {
				pendingBestFit = mode;
				return;
			}
			pendingBestFit = null;
			EnsureSynced();
			if (master.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill)
				return;
			DataGridViewAutoSizeColumnMode m = mode == BestFitColumnMode.AllCells ? DataGridViewAutoSizeColumnMode.AllCells
				: mode == BestFitColumnMode.FilterCells ? DataGridViewAutoSizeColumnMode.ColumnHeader
				: DataGridViewAutoSizeColumnMode.DisplayedCells;
			foreach (DataGridViewColumn c in dgv.Columns) {
				if (!c.Visible)
					continue;
				try {
					dgv.AutoResizeColumn(c.Index, m);
				} catch (InvalidOperationException) {
				}
			}
		}

		void ApplyPendingBestFit() {
			if (pendingBestFit != null && dgv.IsHandleCreated && dgv.Visible) {
				BestFitColumnMode mode = pendingBestFit.Value;
				dgv.BeginInvoke((Action)(() => BestFitColumns(mode)));
			}
		}

		internal void OnSortChanged() {
			foreach (DataGridViewColumn c in dgv.Columns) {
				if (!(c.Tag is GridViewDataColumn column))
					continue;
				ListSortDirection? d = master.SortDirectionOf(column.Name);
				c.HeaderCell.SortGlyphDirection = d == null ? SortOrder.None : d == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
			}
		}

		#endregion

		#region Rows and selection

		/// <summary>The row shown at a DataGridView row index.</summary>
		GridViewRowInfo RowInfoAt(int index) {
			return index >= 0 && index < shown.Count ? shown[index] : null;
		}

		/// <summary>Where a row is shown, or -1.</summary>
		int ShownIndexOf(GridViewRowInfo row) {
			EnsureSynced();
			int index = row.Index;
			if (index >= 0 && index < shown.Count && shown[index] == row)
				return index;
			return shown.IndexOf(row);
		}

		public GridViewRowInfo CurrentRow {
			get {
				EnsureSynced();
				DataGridViewCell cell = dgv.CurrentCell;
				return cell == null ? null : RowInfoAt(cell.RowIndex);
			}
			set {
				if (value == null) {
					EnsureSynced();
					try {
						dgv.ClearSelection();
						dgv.CurrentCell = null;
					} catch (InvalidOperationException) {
					}
					CheckCurrentRow();
				} else {
					SelectRowCore(value);
				}
			}
		}

		void CheckCurrentRow() {
			if (syncing)
				return;
			GridViewRowInfo current = CurrentRow;
			if (current == lastCurrent)
				return;
			GridViewRowInfo old = lastCurrent;
			lastCurrent = current;
			CurrentRowChanged?.Invoke(this, new CurrentRowChangedEventArgs(old, current));
		}

		/// <summary>The selected rows; with cell selection, the rows of the selected cells.</summary>
		public GridViewSelectedRowsCollection SelectedRows {
			get {
				EnsureSynced();
				IEnumerable<int> indexes = dgv.SelectionMode == DataGridViewSelectionMode.FullRowSelect
					? dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index)
					: dgv.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex);
				List<GridViewRowInfo> rows = indexes.Distinct().OrderBy(i => i)
					.Select(RowInfoAt).Where(r => r != null && !r.IsNewRow).ToList();
				return new GridViewSelectedRowsCollection(rows);
			}
		}

		public GridViewSelectedCellsCollection SelectedCells {
			get {
				EnsureSynced();
				List<GridViewCellInfo> cells = new List<GridViewCellInfo>();
				foreach (DataGridViewCell c in dgv.SelectedCells.Cast<DataGridViewCell>().OrderBy(c => c.RowIndex).ThenBy(c => c.OwningColumn.DisplayIndex)) {
					GridViewRowInfo row = RowInfoAt(c.RowIndex);
					if (row != null && c.OwningColumn.Tag is GridViewDataColumn column)
						cells.Add(row.Cells.Cell(column));
				}
				return new GridViewSelectedCellsCollection(cells);
			}
		}

		DataGridViewColumn FirstVisibleColumn() {
			return dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
		}

		/// <summary>Makes a row current and selects it.</summary>
		internal bool SelectRowCore(GridViewRowInfo row) {
			if (row == null || row.IsNewRow)
				return false;
			int index = ShownIndexOf(row);
			DataGridViewColumn column = FirstVisibleColumn();
			if (index < 0 || index >= dgv.Rows.Count || column == null)
				return false;
			try {
				dgv.CurrentCell = dgv.Rows[index].Cells[column.Index];
			} catch (InvalidOperationException) {
				return false;
			}
			dgv.ClearSelection();
			if (dgv.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
				dgv.Rows[index].Selected = true;
			else
				dgv.CurrentCell.Selected = true;
			CheckCurrentRow();
			return true;
		}

		/// <summary>Deletes the selected rows (or the current one) unless UserDeletingRow cancels.</summary>
		internal void DeleteSelectedRowsCore() {
			List<GridViewRowInfo> rows = SelectedRows.Where(r => r.DataRow != null).ToList();
			if (rows.Count == 0 && CurrentRow?.DataRow != null)
				rows.Add(CurrentRow);
			if (rows.Count == 0)
				return;
			GridViewRowCancelEventArgs e = new GridViewRowCancelEventArgs(rows);
			UserDeletingRow?.Invoke(this, e);
			if (e.Cancel)
				return;
			dgv.EndEdit();
			foreach (GridViewRowInfo r in rows)
				if (r.DataRow.RowState != DataRowState.Deleted && r.DataRow.RowState != DataRowState.Detached)
					r.DataRow.Delete();
		}

		/// <summary>Makes a cell current and opens its editor.</summary>
		internal void BeginEditCell(GridViewRowInfo row, GridViewDataColumn column) {
			if (column.Column.DataGridView != dgv || !column.IsVisible)
				return;
			if (row.IsNewRow) {
				AddNewRowAndEdit(column);
				return;
			}
			int index = ShownIndexOf(row);
			if (index < 0 || index >= dgv.Rows.Count)
				return;
			dgv.Focus();
			try {
				dgv.CurrentCell = dgv.Rows[index].Cells[column.Column.Index];
				dgv.BeginEdit(true);
			} catch (InvalidOperationException) {
			}
		}

		/// <summary>
		/// Adds a row to the table (with the values DefaultValuesNeeded gives it) and opens the
		/// column's cell of it for editing.
		/// </summary>
		void AddNewRowAndEdit(GridViewDataColumn column) {
			DataTable table = master.Table;
			if (table == null || master.ReadOnly)
				return;
			DataRow row = table.NewRow();
			DefaultValuesNeeded?.Invoke(this, new GridViewRowEventArgs(new GridViewRowInfo(master, row)));
			table.Rows.Add(row);
			GridViewRowInfo info = master.InfoOf(row);
			if (info != null)
				BeginEditCell(info, column);
		}

		#endregion

		#region Drawing

		void Dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			DataGridViewColumn c = dgv.Columns[e.ColumnIndex];
			if (c is DataGridViewCheckBoxColumn)
				return;
			if (c.Tag is GridViewDataColumn column && !string.IsNullOrEmpty(column.FormatString) && e.Value != null && !(e.Value is DBNull)) {
				e.Value = column.FormatValue(e.Value);
				e.FormattingApplied = true;
			}
			if (searchText.Length != 0) {
				string text = Convert.ToString(e.Value);
				if (text != null && text.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) >= 0)
					e.CellStyle.BackColor = Color.Khaki;
			}
		}

		void Dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
			if (RowFormatting == null || e.RowIndex < 0)
				return;
			GridViewRowInfo row = RowInfoAt(e.RowIndex);
			if (row == null || row.IsNewRow)
				return;
			rowElement.RowInfo = row;
			RowFormatting(this, new RowFormattingEventArgs(rowElement));
			Color back = rowElement.DrawFill && !rowElement.BackColor.IsEmpty ? rowElement.BackColor : Color.Empty;
			DataGridViewRow r = dgv.Rows[e.RowIndex];
			if (r.DefaultCellStyle.BackColor != back)
				r.DefaultCellStyle.BackColor = back;
		}

		bool HasFilterButton(GridViewDataColumn column) {
			return column != null && master.EnableFiltering && master.ShowHeaderCellButtons && column.AllowFiltering;
		}

		/// <summary>Header cells with a filter button get a drop-down mark at their right; it is filled while the column filters.</summary>
		void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
			if (e.RowIndex != -1 || e.ColumnIndex < 0 || !(dgv.Columns[e.ColumnIndex].Tag is GridViewDataColumn column) || !HasFilterButton(column))
				return;
			e.Paint(e.CellBounds, DataGridViewPaintParts.All);
			int x = e.CellBounds.Right - FilterButtonWidth;
			int y = e.CellBounds.Top + e.CellBounds.Height / 2 - 2;
			Point[] mark = { new Point(x + 3, y), new Point(x + 11, y), new Point(x + 7, y + 5) };
			if (column.FilterDescriptor != null)
				e.Graphics.FillPolygon(Brushes.RoyalBlue, mark);
			else
				e.Graphics.DrawPolygon(Pens.DimGray, mark);
			e.Handled = true;
		}

		#endregion

		#region Mouse: sorting, filter popup, context menus

		void Dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
			if (e.ColumnIndex < 0 || !(dgv.Columns[e.ColumnIndex].Tag is GridViewDataColumn column))
				return;
			if (e.Button == MouseButtons.Right) {
				if (master.AllowColumnHeaderContextMenu)
					ShowContextMenu(BuildHeaderMenu(column), e);
				return;
			}
			if (e.Button != MouseButtons.Left)
				return;
			int width = dgv.Columns[e.ColumnIndex].Width;
			if (HasFilterButton(column) && e.X >= width - FilterButtonWidth - 2) {
				ShowFilterPopup(column);
				return;
			}
			if (master.EnableSorting)
				master.CycleSort(column.Name);
		}

		void Dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
			if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
			if (!cell.Selected) {
				try {
					dgv.CurrentCell = cell;
				} catch (InvalidOperationException) {
				}
			}
		}

		void Dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
			if (e.Button == MouseButtons.Right && e.ColumnIndex >= 0 && e.RowIndex >= 0 && master.AllowCellContextMenu)
				ShowContextMenu(BuildCellMenu(), e);
		}

		/// <summary>Header right-clicks come through ColumnHeaderMouseClick, cell ones through CellMouseClick.</summary>
		void ShowContextMenu(RadDropDownMenu menu, DataGridViewCellMouseEventArgs e) {
			Rectangle r = dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
			Point location = new Point(r.X + e.X, r.Y + e.Y);
			ContextMenuOpeningEventArgs args = new ContextMenuOpeningEventArgs(menu);
			ContextMenuOpening?.Invoke(this, args);
			if (!args.Cancel && args.ContextMenu != null)
				args.ContextMenu.Show(dgv, location);
		}

		static RadMenuItem MenuItem(string text, EventHandler click) {
			RadMenuItem item = new RadMenuItem(text);
			item.Click += click;
			return item;
		}

		RadDropDownMenu BuildCellMenu() {
			if (cellMenu == null)
				cellMenu = new RadDropDownMenu();
			cellMenu.Items.Clear();
			cellMenu.Items.Add(MenuItem("Copy", (s, e) => CopySelection()));
			return cellMenu;
		}

		RadDropDownMenu BuildHeaderMenu(GridViewDataColumn column) {
			if (headerMenu == null)
				headerMenu = new RadDropDownMenu();
			headerMenu.Items.Clear();
			if (master.EnableSorting) {
				headerMenu.Items.Add(MenuItem("Sort Ascending", (s, e) => master.SortBy(column.Name, ListSortDirection.Ascending)));
				headerMenu.Items.Add(MenuItem("Sort Descending", (s, e) => master.SortBy(column.Name, ListSortDirection.Descending)));
				headerMenu.Items.Add(MenuItem("Clear Sorting", (s, e) => master.SortDescriptors.Clear()));
				headerMenu.Items.Add(new RadMenuSeparatorItem());
			}
			headerMenu.Items.Add(MenuItem("Hide Column", (s, e) => column.IsVisible = false));
			if (master.AllowColumnChooser)
				headerMenu.Items.Add(MenuItem("Column Chooser", (s, e) => ColumnChooser.Show()));
			headerMenu.Items.Add(MenuItem("Best Fit", (s, e) => {
				if (master.AutoSizeColumnsMode != GridViewAutoSizeColumnsMode.Fill)
					dgv.AutoResizeColumn(column.Column.Index, DataGridViewAutoSizeColumnMode.AllCells);
			}));
			return headerMenu;
		}

		/// <summary>Copies the selected cells as Ctrl+C does, following ClipboardCopyMode.</summary>
		void CopySelection() {
			DataObject data = dgv.GetClipboardContent();
			if (data != null)
				Clipboard.SetDataObject(data, true);
		}

		/// <summary>Asks for the popup (FilterPopupRequired), lets the handlers adjust it (FilterPopupInitialized) and shows it.</summary>
		internal void ShowFilterPopup(GridViewDataColumn column) {
			FilterPopupRequiredEventArgs required = new FilterPopupRequiredEventArgs(column);
			FilterPopupRequired?.Invoke(this, required);
			IGridFilterPopup popup = required.FilterPopup ?? new RadListFilterPopup(column);
			FilterPopupInitialized?.Invoke(this, new FilterPopupInitializedEventArgs(column, popup));
			if (popup is RadListFilterPopup list) {
				Rectangle r = column.Column.DataGridView == dgv ? dgv.GetCellDisplayRectangle(column.Column.Index, -1, false) : Rectangle.Empty;
				list.ShowPopup(dgv, dgv.PointToScreen(new Point(r.Left, r.Bottom)));
			}
		}

		#endregion

		#region Filtering row and search row

		/// <summary>Refreshes what shows the filters: header marks and the filtering row.</summary>
		internal void OnFilterUiChanged() {
			if (dgv == null)
				return;
			dgv.Invalidate();
			syncingFilterBoxes = true;
			try {
				foreach (KeyValuePair<GridViewDataColumn, TextBox> pair in filterBoxes)
					if (pair.Key.FilterDescriptor == null && pair.Value.Text.Length != 0)
						pair.Value.Text = string.Empty;
			} finally {
				syncingFilterBoxes = false;
			}
			LayoutFilterRow();
		}

		/// <summary>One text box per visible column, above the rows; typing filters the column by "contains".</summary>
		void LayoutFilterRow() {
			bool show = master.EnableFiltering && master.ShowFilteringRow && master.Table != null;
			filterRow.Visible = show;
			if (!show)
				return;
			int offset = dgv.Left - filterRow.Left;
			foreach (GridViewDataColumn column in master.Columns) {
				if (!filterBoxes.TryGetValue(column, out TextBox box)) {
					box = new TextBox { BorderStyle = BorderStyle.FixedSingle };
					GridViewDataColumn c = column;
					box.TextChanged += (s, e) => {
						if (!syncingFilterBoxes)
							c.FilterDescriptor = box.Text.Length == 0 ? null : new FilterDescriptor(c.Name, FilterOperator.Contains, box.Text);
					};
					filterBoxes[column] = box;
					filterRow.Controls.Add(box);
				}
				Rectangle r = column.Column.DataGridView == dgv && column.IsVisible && dgv.IsHandleCreated
					? dgv.GetColumnDisplayRectangle(column.Column.Index, false) : Rectangle.Empty;
				box.Visible = r.Width > 4 && column.AllowFiltering;
				if (box.Visible)
					box.SetBounds(r.X + offset, 1, r.Width, filterRow.Height - 2);
			}
		}

		/// <summary>Moves to the next cell whose shown text contains the search text.</summary>
		void FindNext(bool fromStart) {
			EnsureSynced();
			if (searchText.Length == 0 || dgv.Rows.Count == 0)
				return;
			List<DataGridViewColumn> columns = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
			if (columns.Count == 0)
				return;
			int rowCount = dgv.Rows.Count;
			int start = 0;
			if (!fromStart && dgv.CurrentCell != null)
				start = dgv.CurrentCell.RowIndex * columns.Count + columns.IndexOf(dgv.CurrentCell.OwningColumn) + 1;
			int total = rowCount * columns.Count;
			for (int n = 0; n < total; n++) {
				int k = (start + n) % total;
				DataGridViewCell cell = dgv.Rows[k / columns.Count].Cells[columns[k % columns.Count].Index];
				if (cell.OwningRow.IsNewRow)
					continue;
				string text = Convert.ToString(cell.FormattedValue);
				if (text != null && text.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) >= 0) {
					try {
						dgv.CurrentCell = cell;
					} catch (InvalidOperationException) {
					}
					return;
				}
			}
		}

		#endregion

		protected override void Dispose(bool disposing) {
			if (disposing) {
				columnChooser?.Dispose();
				cellMenu?.Dispose();
				headerMenu?.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>False makes the rows read-only.</summary>
		public bool AllowEditRow { get => !ReadOnly; set => ReadOnly = !value; }

		/// <summary>
		/// Moving a bound grid to another parent rebinds the inner grid, which under Mono makes a row
		/// current; the grid keeps the current row it had and raises no CurrentRowChanged for it.
		/// </summary>
		protected override void OnBindingContextChanged(EventArgs e) {
			if (dgv.RowCount == 0 || syncing) {
				base.OnBindingContextChanged(e);
				return;
			}
			syncing = true;
			try {
				base.OnBindingContextChanged(e);
				if (lastCurrent != null)
					SelectRowCore(lastCurrent);
				else if (dgv.CurrentCell != null)
					dgv.CurrentCell = null;
			} catch (InvalidOperationException) {
			} finally {
				syncing = false;
			}
		}
	}
}
