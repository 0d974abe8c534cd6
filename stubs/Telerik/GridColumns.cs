// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
	/// <summary>A grid column, shown by a DataGridView column.</summary>
	public class GridViewColumn
	{
		readonly string name;
		readonly GridViewTemplate owner;
		ContentAlignment textAlignment = ContentAlignment.MiddleLeft;

		internal GridViewColumn(GridViewTemplate owner, string name, DataGridViewColumn column) {
			this.owner = owner;
			this.name = name;
			Column = column;
			column.Name = name;
			column.Tag = this;
		}

		internal DataGridViewColumn Column { get; }

		public string Name => name;

		public GridViewTemplate OwnerTemplate => owner;

		public string HeaderText {
			get => Column.HeaderText;
			set => Column.HeaderText = value;
		}

		public bool IsVisible {
			get => Column.Visible;
			set {
				if (Column.Visible == value)
					return;
				Column.Visible = value;
				owner.Grid?.OnColumnVisibilityChanged();
			}
		}

		public int Width {
			get => Column.Width;
			set => Column.Width = Math.Max(value, Column.MinimumWidth);
		}

		public ContentAlignment TextAlignment {
			get => textAlignment;
			set {
				textAlignment = value;
				Column.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)(int)value;
			}
		}

		public override string ToString() {
			return name;
		}
	}

	/// <summary>A column bound to a DataTable column of the same name.</summary>
	public class GridViewDataColumn : GridViewColumn
	{
		FilterDescriptor filterDescriptor;
		bool allowFiltering = true;

		internal GridViewDataColumn(GridViewTemplate owner, DataColumn dataColumn)
			: base(owner, dataColumn.ColumnName, CreateColumn(dataColumn)) {
			DataType = dataColumn.DataType;
			Column.HeaderText = dataColumn.Caption;
		}

		static DataGridViewColumn CreateColumn(DataColumn dc) {
			DataGridViewColumn c = dc.DataType == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
			c.DataPropertyName = dc.ColumnName;
			c.SortMode = DataGridViewColumnSortMode.Programmatic;
			c.ValueType = dc.DataType;
			return c;
		}

		public Type DataType { get; }

		/// <summary>Composite ("{0:C0}") or plain ("g") format of the shown values.</summary>
		public string FormatString { get; set; }

		public bool AllowFiltering {
			get => allowFiltering;
			set {
				allowFiltering = value;
				OwnerTemplate.Grid?.OnFilterUiChanged();
			}
		}

		/// <summary>This column's filter; the grid filters by it together with its FilterDescriptors.</summary>
		public FilterDescriptor FilterDescriptor {
			get => filterDescriptor;
			set {
				if (filterDescriptor == value)
					return;
				if (filterDescriptor != null)
					filterDescriptor.Changed -= Descriptor_Changed;
				filterDescriptor = value;
				if (value != null)
					value.Changed += Descriptor_Changed;
				OwnerTemplate.OnColumnFilterChanged();
				OwnerTemplate.Grid?.OnFilterUiChanged();
			}
		}

		void Descriptor_Changed(object sender, EventArgs e) {
			OwnerTemplate.OnColumnFilterChanged();
		}

		internal void DetachFilter() {
			if (filterDescriptor != null)
				filterDescriptor.Changed -= Descriptor_Changed;
			filterDescriptor = null;
		}

		/// <summary>A value as the grid shows it, with FormatString applied.</summary>
		internal string FormatValue(object value) {
			if (value == null || value is DBNull)
				return string.Empty;
			string format = FormatString;
			if (!string.IsNullOrEmpty(format)) {
				try {
					if (format.IndexOf('{') >= 0)
						return string.Format(format, value);
					if (value is IFormattable f)
						return f.ToString(format, null);
				} catch (FormatException) {
				}
			}
			return Convert.ToString(value);
		}
	}

	/// <summary>The columns in display order; a name that is not there gives null.</summary>
	public class GridViewColumnCollection : Collection<GridViewDataColumn>
	{
		internal GridViewColumnCollection(GridViewTemplate owner) {
			Owner = owner;
		}

		internal GridViewColumnCollection(IEnumerable<GridViewDataColumn> columns) {
			foreach (GridViewDataColumn c in columns)
				Items.Add(c);
		}

		internal GridViewTemplate Owner { get; }

		public GridViewDataColumn this[string name] {
			get {
				if (name == null)
					return null;
				return this.FirstOrDefault(c => c.Name == name) ?? this.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
			}
		}

		internal void ClearInternal() {
			Items.Clear();
		}

		internal void AddInternal(GridViewDataColumn column) {
			Items.Add(column);
		}

		/// <summary>Puts the columns in the order the user sees them.</summary>
		internal void SortByDisplayIndex() {
			List<GridViewDataColumn> sorted = Items.OrderBy(c => c.Column.DataGridView == null ? int.MaxValue : c.Column.DisplayIndex).ToList();
			Items.Clear();
			foreach (GridViewDataColumn c in sorted)
				Items.Add(c);
		}
	}

	/// <summary>A tool window listing the hidden columns; double-clicking one shows it again.</summary>
	public class GridViewColumnChooser : Form
	{
		readonly RadGridView grid;
		readonly ListBox list = new ListBox();

		internal GridViewColumnChooser(RadGridView grid) {
			this.grid = grid;
			Text = "Column Chooser";
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(200, 260);
			list.Dock = DockStyle.Fill;
			list.IntegralHeight = false;
			list.DoubleClick += (s, e) => {
				if (list.SelectedItem is Entry entry)
					entry.Column.IsVisible = true;
			};
			Controls.Add(list);
		}

		/// <summary>The columns the user has hidden.</summary>
		public GridViewColumnCollection Columns => new GridViewColumnCollection(grid.Columns.Where(c => !c.IsVisible));

		sealed class Entry
		{
			public GridViewDataColumn Column;

			public override string ToString() {
				return string.IsNullOrEmpty(Column.HeaderText) ? Column.Name : Column.HeaderText;
			}
		}

		internal void RefreshList() {
			if (IsDisposed)
				return;
			list.BeginUpdate();
			list.Items.Clear();
			foreach (GridViewDataColumn c in Columns)
				list.Items.Add(new Entry { Column = c });
			list.EndUpdate();
		}

		protected override void OnVisibleChanged(EventArgs e) {
			if (Visible) {
				if (Owner == null)
					Owner = grid.FindForm();
				RefreshList();
			}
			base.OnVisibleChanged(e);
		}

		protected override void OnFormClosing(FormClosingEventArgs e) {
			base.OnFormClosing(e);
			if (e.CloseReason == CloseReason.UserClosing) {
				e.Cancel = true;
				Hide();
			}
		}
	}
}
