// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	/// <summary>A grid row: a row of the bound table, or the grid's row for adding a new one.</summary>
	public class GridViewRowInfo
	{
		readonly GridViewTemplate owner;
		DataRowView boundItem;
		int index = -1;
		GridViewCellInfoCollection cells;

		internal GridViewRowInfo(GridViewTemplate owner, DataRow row) {
			this.owner = owner;
			DataRow = row;
		}

		/// <summary>The grid's row for adding new data; it holds no values.</summary>
		internal GridViewRowInfo(GridViewTemplate owner) {
			this.owner = owner;
			IsNewRow = true;
		}

		internal GridViewTemplate Owner => owner;

		internal DataRow DataRow { get; }

		internal bool IsNewRow { get; }

		internal DataRowView BoundItem => boundItem;

		internal void SetPosition(DataRowView item, int position) {
			boundItem = item;
			index = position;
		}

		/// <summary>The DataRowView of the bound row.</summary>
		public object DataBoundItem {
			get {
				owner.EnsureRows();
				return boundItem;
			}
		}

		/// <summary>Position among the filtered and sorted rows (ChildRows); -1 when filtered out.</summary>
		public int Index {
			get {
				owner.EnsureRows();
				return index;
			}
		}

		public GridViewCellInfoCollection Cells => cells ?? (cells = new GridViewCellInfoCollection(this));

		internal object GetValue(GridViewDataColumn column) {
			if (DataRow == null)
				return null;
			object v = DataRow[column.Name];
			return v is DBNull ? null : v;
		}

		internal void SetValue(GridViewDataColumn column, object value) {
			if (DataRow != null)
				DataRow[column.Name] = value ?? DBNull.Value;
		}
	}

	/// <summary>One cell: a row and a column.</summary>
	public class GridViewCellInfo
	{
		readonly GridViewRowInfo row;
		readonly GridViewDataColumn column;

		internal GridViewCellInfo(GridViewRowInfo row, GridViewDataColumn column) {
			this.row = row;
			this.column = column;
		}

		internal GridViewRowInfo RowInfo => row;

		public GridViewColumn ColumnInfo => column;

		public object Value {
			get => row.GetValue(column);
			set => row.SetValue(column, value);
		}

		/// <summary>Makes the cell current in the grid and opens its editor.</summary>
		public void BeginEdit() {
			row.Owner.Grid?.BeginEditCell(row, column);
		}
	}

	/// <summary>A row's cells, one per column in display order.</summary>
	public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
	{
		readonly GridViewRowInfo row;
		readonly Dictionary<GridViewDataColumn, GridViewCellInfo> cells = new Dictionary<GridViewDataColumn, GridViewCellInfo>();

		internal GridViewCellInfoCollection(GridViewRowInfo row) {
			this.row = row;
		}

		internal GridViewCellInfo Cell(GridViewDataColumn column) {
			if (column == null)
				return null;
			if (!cells.TryGetValue(column, out GridViewCellInfo cell))
				cells[column] = cell = new GridViewCellInfo(row, column);
			return cell;
		}

		public int Count => row.Owner.Columns.Count;

		public GridViewCellInfo this[int index] => Cell(row.Owner.Columns[index]);

		public GridViewCellInfo this[string name] => Cell(row.Owner.Columns[name]);

		public IEnumerator<GridViewCellInfo> GetEnumerator() {
			return row.Owner.Columns.Select(Cell).ToList().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}

	/// <summary>A read-only list that brings the template's rows up to date before each use.</summary>
	sealed class LiveRowList : IList<GridViewRowInfo>
	{
		readonly GridViewTemplate owner;
		readonly List<GridViewRowInfo> list;

		internal LiveRowList(GridViewTemplate owner, List<GridViewRowInfo> list) {
			this.owner = owner;
			this.list = list;
		}

		List<GridViewRowInfo> Current {
			get {
				owner.EnsureRows();
				return list;
			}
		}

		public GridViewRowInfo this[int index] { get => Current[index]; set => throw new NotSupportedException(); }
		public int Count => Current.Count;
		public bool IsReadOnly => true;
		public int IndexOf(GridViewRowInfo item) => Current.IndexOf(item);
		public bool Contains(GridViewRowInfo item) => Current.Contains(item);
		public void CopyTo(GridViewRowInfo[] array, int arrayIndex) => Current.CopyTo(array, arrayIndex);
		public IEnumerator<GridViewRowInfo> GetEnumerator() => Current.ToList().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
		public void Add(GridViewRowInfo item) => throw new NotSupportedException();
		public void Insert(int index, GridViewRowInfo item) => throw new NotSupportedException();
		public bool Remove(GridViewRowInfo item) => throw new NotSupportedException();
		public void RemoveAt(int index) => throw new NotSupportedException();
		public void Clear() => throw new NotSupportedException();
	}

	/// <summary>The rows left after filtering, in sorted (display) order.</summary>
	public class GridViewChildRowCollection : ReadOnlyCollection<GridViewRowInfo>
	{
		internal GridViewChildRowCollection(IList<GridViewRowInfo> list) : base(list) {
		}
	}

	/// <summary>All rows of the bound table, in table order; adding and removing changes the table.</summary>
	public class GridViewRowCollection : IList<GridViewRowInfo>
	{
		readonly GridViewTemplate owner;

		internal GridViewRowCollection(GridViewTemplate owner) {
			this.owner = owner;
		}

		List<GridViewRowInfo> Current => owner.AllRows;

		public int Count => Current.Count;

		public bool IsReadOnly => false;

		public GridViewRowInfo this[int index] {
			get => Current[index];
			set => throw new NotSupportedException();
		}

		/// <summary>Adds a row with these values to the bound table.</summary>
		public GridViewRowInfo Add(params object[] values) {
			DataTable table = owner.Table;
			if (table == null)
				throw new InvalidOperationException("The grid is not bound to a DataTable.");
			DataRow row = table.Rows.Add(values);
			return owner.InfoOf(row);
		}

		void ICollection<GridViewRowInfo>.Add(GridViewRowInfo item) {
			throw new NotSupportedException();
		}

		/// <summary>Deletes the row from the bound table.</summary>
		public bool Remove(GridViewRowInfo item) {
			if (item == null || item.DataRow == null || !Current.Contains(item))
				return false;
			item.DataRow.Delete();
			return true;
		}

		public void RemoveAt(int index) {
			Remove(this[index]);
		}

		public void Clear() {
			foreach (GridViewRowInfo r in Current.ToList())
				r.DataRow.Delete();
		}

		public void Insert(int index, GridViewRowInfo item) {
			throw new NotSupportedException();
		}

		public int IndexOf(GridViewRowInfo item) => Current.IndexOf(item);

		public bool Contains(GridViewRowInfo item) => Current.Contains(item);

		public void CopyTo(GridViewRowInfo[] array, int arrayIndex) => Current.CopyTo(array, arrayIndex);

		public IEnumerator<GridViewRowInfo> GetEnumerator() => Current.ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>The selected rows, in display order, at the time they were asked for.</summary>
	public class GridViewSelectedRowsCollection : ReadOnlyCollection<GridViewRowInfo>
	{
		internal GridViewSelectedRowsCollection(IList<GridViewRowInfo> rows) : base(rows) {
		}
	}

	/// <summary>The selected cells at the time they were asked for.</summary>
	public class GridViewSelectedCellsCollection : ReadOnlyCollection<GridViewCellInfo>
	{
		internal GridViewSelectedCellsCollection(IList<GridViewCellInfo> cells) : base(cells) {
		}
	}

	/// <summary>The grid's view of its rows; holds the row for adding new data.</summary>
	public class GridViewInfo
	{
		internal GridViewInfo(GridViewRowInfo tableAddNewRow) {
			TableAddNewRow = tableAddNewRow;
		}

		public GridViewRowInfo TableAddNewRow { get; }
	}
}
