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
	/// <summary>A popup a grid header button opens to filter its column.</summary>
	public interface IGridFilterPopup
	{
	}

	/// <summary>The check list of a list filter popup.</summary>
	public class FilterMenuTreeElement
	{
		internal FilterMenuTreeElement() {
			TreeView = new RadTreeView { CheckBoxes = true, TriStateMode = true, Dock = DockStyle.Fill };
		}

		/// <summary>Whether empty values get a "(Blanks)" entry.</summary>
		public bool EnableBlanks { get; set; } = true;

		public RadTreeView TreeView { get; }
	}

	/// <summary>
	/// A column's filter popup: menu items on top, then a tree whose one root node ("(Select All)")
	/// holds the column's distinct values, checked when they pass the column's filter. OK sets the
	/// column's FilterDescriptor: an Or-composite of IsEqualTo, or null when all are checked.
	/// </summary>
	public class RadListFilterPopup : RadDropDownMenu, IGridFilterPopup
	{
		const string SelectAllText = "(Select All)";
		const string BlanksText = "(Blanks)";
		static readonly object Blank = new object();

		readonly GridViewDataColumn column;
		Form form;
		RadTreeNode root;

		public RadListFilterPopup(GridViewDataColumn column) {
			this.column = column;
			MenuTreeElement = new FilterMenuTreeElement();
			Items.Add(MenuItem("Sort Ascending", () => column.OwnerTemplate.SortBy(column.Name, ListSortDirection.Ascending)));
			Items.Add(MenuItem("Sort Descending", () => column.OwnerTemplate.SortBy(column.Name, ListSortDirection.Descending)));
			Items.Add(MenuItem("Clear Filter", () => column.FilterDescriptor = null));
		}

		public FilterMenuTreeElement MenuTreeElement { get; }

		static RadMenuItem MenuItem(string text, Action action) {
			RadMenuItem item = new RadMenuItem(text);
			item.Click += (s, e) => action();
			return item;
		}

		static bool IsBlank(object value) {
			return value == null || value is DBNull || value is string s && s.Length == 0;
		}

		/// <summary>Fills the tree from the bound table's rows.</summary>
		void FillTree() {
			RadTreeView tree = MenuTreeElement.TreeView;
			tree.Nodes.Clear();
			root = tree.Nodes.Add(SelectAllText);
			GridViewTemplate template = column.OwnerTemplate;
			DataTable table = template.Table;
			if (table == null || !table.Columns.Contains(column.Name))
				return;
			List<object> values = new List<object>();
			HashSet<object> seen = new HashSet<object>();
			bool hasBlank = false;
			foreach (GridViewRowInfo row in template.Rows) {
				object v = row.DataRow[column.Name];
				if (IsBlank(v))
					hasBlank = true;
				else if (seen.Add(v))
					values.Add(v);
			}
			try {
				values.Sort(Comparer<object>.Default);
			} catch (InvalidOperationException) {
				values = values.OrderBy(v => Convert.ToString(v), StringComparer.CurrentCulture).ToList();
			}
			// The values that pass the column's own filter are the ones checked.
			HashSet<object> passing = null;
			bool blankPasses = true;
			if (column.FilterDescriptor != null) {
				passing = new HashSet<object>();
				blankPasses = false;
				try {
					DataView view = new DataView(table, column.FilterDescriptor.Expression, string.Empty, DataViewRowState.CurrentRows);
					foreach (DataRowView drv in view) {
						object v = drv[column.Name];
						if (IsBlank(v))
							blankPasses = true;
						else
							passing.Add(v);
					}
				} catch (Exception) {
				}
			}
			List<KeyValuePair<RadTreeNode, bool>> checks = new List<KeyValuePair<RadTreeNode, bool>>();
			foreach (object v in values) {
				RadTreeNode node = root.Nodes.Add(column.FormatValue(v));
				node.Tag = v;
				checks.Add(new KeyValuePair<RadTreeNode, bool>(node, passing == null || passing.Contains(v)));
			}
			if (hasBlank && MenuTreeElement.EnableBlanks) {
				RadTreeNode node = root.Nodes.Add(BlanksText);
				node.Tag = Blank;
				checks.Add(new KeyValuePair<RadTreeNode, bool>(node, blankPasses));
			}
			// Checked once all are added, so that the root's state follows all of them.
			foreach (KeyValuePair<RadTreeNode, bool> c in checks)
				c.Key.Checked = c.Value;
			root.Expanded = true;
		}

		/// <summary>The filter the checks describe; null when every entry is checked.</summary>
		FilterDescriptor BuildDescriptor() {
			List<RadTreeNode> entries = root.Nodes.ToList();
			List<RadTreeNode> chosen = entries.Where(n => n.Checked).ToList();
			if (chosen.Count == entries.Count)
				return null;
			CompositeFilterDescriptor composite = new CompositeFilterDescriptor { LogicalOperator = FilterLogicalOperator.Or };
			foreach (RadTreeNode n in chosen) {
				if (n.Tag == Blank) {
					composite.FilterDescriptors.Add(column.Name, FilterOperator.IsEqualTo, null);
					if (column.DataType == typeof(string))
						composite.FilterDescriptors.Add(column.Name, FilterOperator.IsEqualTo, string.Empty);
				} else {
					composite.FilterDescriptors.Add(column.Name, FilterOperator.IsEqualTo, n.Tag);
				}
			}
			return composite;
		}

		/// <summary>Opens the popup at a screen point under the owner's form.</summary>
		internal void ShowPopup(Control owner, Point location) {
			FillTree();
			form = new Form {
				FormBorderStyle = FormBorderStyle.None,
				ShowInTaskbar = false,
				StartPosition = FormStartPosition.Manual,
				KeyPreview = true,
				Padding = new Padding(1),
				BackColor = SystemColors.ControlDark,
				Size = new Size(240, 340)
			};
			Panel body = new Panel { Dock = DockStyle.Fill, BackColor = SystemColors.Control };
			ToolStrip strip = new ToolStrip {
				Dock = DockStyle.Top,
				GripStyle = ToolStripGripStyle.Hidden,
				LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow,
				CanOverflow = false,
				RenderMode = ToolStripRenderMode.System
			};
			foreach (RadItem item in Items) {
				if (item.Visibility != ElementVisibility.Visible)
					continue;
				if (item is RadMenuSeparatorItem) {
					strip.Items.Add(new ToolStripSeparator());
					continue;
				}
				ToolStripButton button = new ToolStripButton(item.Text) {
					ToolTipText = string.IsNullOrEmpty(item.ToolTipText) ? null : item.ToolTipText,
					Enabled = item.Enabled,
					Checked = item is RadMenuItem m && m.IsChecked,
					TextAlign = ContentAlignment.MiddleLeft,
					DisplayStyle = ToolStripItemDisplayStyle.Text
				};
				RadItem target = item;
				button.Click += (s, e) => {
					target.PerformClick();
					Close();
				};
				strip.Items.Add(button);
			}
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
			Button cancel = new Button { Text = "Cancel", Width = 70 };
			Button ok = new Button { Text = "OK", Width = 70 };
			cancel.Click += (s, e) => Close();
			ok.Click += (s, e) => {
				FilterDescriptor descriptor = BuildDescriptor();
				Close();
				column.FilterDescriptor = descriptor;
			};
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			RadTreeView tree = MenuTreeElement.TreeView;
			ok.Enabled = root.Nodes.Count == 0 || root.Nodes.Any(n => n.Checked);
			tree.NodeCheckedChanged += (s, e) => ok.Enabled = root.Nodes.Count == 0 || root.Nodes.Any(n => n.Checked);
			body.Controls.Add(tree);
			body.Controls.Add(buttons);
			body.Controls.Add(strip);
			form.Controls.Add(body);
			form.KeyDown += (s, e) => {
				if (e.KeyCode == Keys.Escape)
					Close();
			};
			form.Deactivate += (s, e) => Close();
			Rectangle area = Screen.FromPoint(location).WorkingArea;
			form.Location = new Point(Math.Max(area.Left, Math.Min(location.X, area.Right - form.Width)), Math.Max(area.Top, Math.Min(location.Y, area.Bottom - form.Height)));
			Form ownerForm = owner.FindForm();
			if (ownerForm != null)
				form.Show(ownerForm);
			else
				form.Show();
		}

		void Close() {
			Form f = form;
			form = null;
			if (f != null && !f.IsDisposed)
				f.BeginInvoke((Action)f.Close);
		}
	}
}
