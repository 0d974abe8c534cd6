// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
	public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);

	public class ToolTipTextNeededEventArgs : EventArgs
	{
		public string ToolTipText { get; set; }
	}

	/// <summary>What a list control shows for one item; hit-testing returns it.</summary>
	public class RadListVisualItem : LightVisualElement
	{
		internal RadListVisualItem(RadListDataItem data) {
			Data = data;
			Text = data.Text;
		}

		public RadListDataItem Data { get; }
	}

	/// <summary>
	/// The selected items of a list control, in the order they were selected. Changing it
	/// (Clear, Remove, Add) changes the selection shown.
	/// </summary>
	public class RadListDataItemSelectedCollection : Collection<RadListDataItem>
	{
		readonly RadListControl owner;

		internal RadListDataItemSelectedCollection(RadListControl owner) {
			this.owner = owner;
		}

		internal void Replace(IEnumerable<RadListDataItem> items) {
			base.ClearItems();
			foreach (RadListDataItem i in items)
				base.InsertItem(Count, i);
		}

		protected override void ClearItems() {
			owner.SetSelection(new List<RadListDataItem>());
		}

		protected override void RemoveItem(int index) {
			List<RadListDataItem> l = this.ToList();
			l.RemoveAt(index);
			owner.SetSelection(l);
		}

		protected override void InsertItem(int index, RadListDataItem item) {
			List<RadListDataItem> l = this.ToList();
			l.Insert(index, item);
			owner.SetSelection(l);
		}

		protected override void SetItem(int index, RadListDataItem item) {
			List<RadListDataItem> l = this.ToList();
			l[index] = item;
			owner.SetSelection(l);
		}
	}

	/// <summary>
	/// A list of RadListDataItems over a WinForms ListBox. Filter hides items; selection changes
	/// raise SelectedItemsChanged with the newly selected items in NewItems (null when items were
	/// only deselected).
	/// </summary>
	public class RadListControl : RadHostedControl, IListDataOwner
	{
		protected override Size DefaultSize => new Size(120, 95);

		readonly ListBox list;
		readonly RadListDataItemCollection items;
		readonly RadListDataItemSelectedCollection selectedItems;
		List<RadListDataItem> shown = new List<RadListDataItem>();
		Predicate<RadListDataItem> filter;
		SelectionMode selectionMode = SelectionMode.One;
		int updateCount;
		bool dirty, syncing;
		int hoverIndex = -1;
		ToolTip toolTip;

		public event NotifyCollectionChangedEventHandler SelectedItemsChanged;
		public event ToolTipTextNeededEventHandler ToolTipTextNeeded;

		public RadListControl() : this(new ListBox { IntegralHeight = false }) {
		}

		RadListControl(ListBox list) : base(list) {
			this.list = list;
			items = new RadListDataItemCollection(this);
			selectedItems = new RadListDataItemSelectedCollection(this);
			list.SelectedIndexChanged += OnListSelectedIndexChanged;
			list.MouseMove += OnListMouseMove;
			list.MouseLeave += (s, e) => hoverIndex = -1;
		}

		public RadListDataItemCollection Items => items;

		public RadListDataItemSelectedCollection SelectedItems => selectedItems;

		public SelectionMode SelectionMode {
			get => selectionMode;
			set {
				selectionMode = value;
				syncing = true;
				try {
					list.SelectionMode = value;
				} finally {
					syncing = false;
				}
				SetSelection(selectedItems.ToList());
			}
		}

		public Predicate<RadListDataItem> Filter {
			get => filter;
			set {
				filter = value;
				Rebuild();
			}
		}

		public bool FormattingEnabled { get; set; }

		/// <summary>The first selected item's position in Items; -1 when none.</summary>
		public int SelectedIndex {
			get => selectedItems.Count == 0 ? -1 : items.IndexOf(selectedItems[0]);
			set => SetSelection(value >= 0 && value < items.Count ? new List<RadListDataItem> { items[value] } : new List<RadListDataItem>());
		}

		public RadListDataItem SelectedItem {
			get => selectedItems.Count == 0 ? null : selectedItems[0];
			set => SetSelection(value == null ? new List<RadListDataItem>() : new List<RadListDataItem> { value });
		}

		/// <summary>The item with the focus cue; kept only.</summary>
		public RadListDataItem ActiveItem { get; set; }

		public void BeginUpdate() {
			updateCount++;
			list.BeginUpdate();
		}

		public void EndUpdate() {
			if (updateCount == 0)
				return;
			updateCount--;
			list.EndUpdate();
			if (updateCount == 0 && dirty)
				Rebuild();
		}

		public void SelectAll() {
			if (selectionMode == SelectionMode.MultiSimple || selectionMode == SelectionMode.MultiExtended)
				SetSelection(shown.ToList());
		}

		/// <summary>Selects the items from start to end (Items positions); a negative start clears the selection.</summary>
		public void SelectRange(int start, int end) {
			List<RadListDataItem> l = new List<RadListDataItem>();
			if (start >= 0 && end >= 0) {
				for (int i = Math.Min(start, end); i <= Math.Max(start, end) && i < items.Count; i++)
					l.Add(items[i]);
			}
			SetSelection(l);
		}

		void IListDataOwner.OnItemsChanged() {
			Rebuild();
		}

		void Rebuild() {
			if (updateCount > 0) {
				dirty = true;
				return;
			}
			dirty = false;
			shown = items.Where(i => filter == null || filter(i)).ToList();
			syncing = true;
			try {
				list.BeginUpdate();
				list.Items.Clear();
				list.Items.AddRange(shown.Cast<object>().ToArray());
				list.EndUpdate();
			} finally {
				syncing = false;
			}
			SetSelection(selectedItems.ToList());
		}

		/// <summary>Makes the given items the selection (only shown items count) and raises SelectedItemsChanged on a change.</summary>
		internal void SetSelection(List<RadListDataItem> wanted) {
			List<RadListDataItem> next = new List<RadListDataItem>();
			if (selectionMode != SelectionMode.None)
				foreach (RadListDataItem i in wanted)
					if (i != null && i.Owner == items && shown.Contains(i) && !next.Contains(i))
						next.Add(i);
			if (selectionMode == SelectionMode.One && next.Count > 1)
				next.RemoveRange(0, next.Count - 1);
			List<RadListDataItem> added = next.Where(i => !selectedItems.Contains(i)).ToList();
			bool removed = selectedItems.Any(i => !next.Contains(i));
			selectedItems.Replace(next);
			ShowSelection();
			if (added.Count != 0 || removed)
				SelectedItemsChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(added.Count == 0 ? null : added));
		}

		void ShowSelection() {
			if (selectionMode == SelectionMode.None)
				return;
			syncing = true;
			try {
				HashSet<int> want = new HashSet<int>(selectedItems.Select(i => shown.IndexOf(i)));
				if (selectionMode == SelectionMode.One) {
					int index = want.Count == 0 ? -1 : want.First();
					if (list.SelectedIndex != index)
						list.SelectedIndex = index;
				} else {
					for (int i = 0; i < list.Items.Count; i++)
						if (list.GetSelected(i) != want.Contains(i))
							list.SetSelected(i, want.Contains(i));
				}
			} finally {
				syncing = false;
			}
		}

		void OnListSelectedIndexChanged(object sender, EventArgs e) {
			if (syncing)
				return;
			List<RadListDataItem> now = list.SelectedIndices.Cast<int>().Where(i => i >= 0 && i < shown.Count).Select(i => shown[i]).ToList();
			// Keep the existing order of items still selected and append the new ones.
			List<RadListDataItem> next = selectedItems.Where(now.Contains).ToList();
			next.AddRange(now.Where(i => !next.Contains(i)));
			SetSelection(next);
		}

		int IndexAt(Point listPoint) {
			int index = list.IndexFromPoint(listPoint);
			if (index < 0 || index >= shown.Count || !list.GetItemRectangle(index).Contains(listPoint))
				return -1;
			return index;
		}

		protected internal override RadElement GetElementAtPointCore(Point point) {
			int index = IndexAt(OwnerToHosted(point));
			return index < 0 ? null : new RadListVisualItem(shown[index]);
		}

		void OnListMouseMove(object sender, MouseEventArgs e) {
			if (ToolTipTextNeeded == null)
				return;
			int index = IndexAt(e.Location);
			if (index == hoverIndex)
				return;
			hoverIndex = index;
			if (toolTip == null)
				toolTip = new ToolTip();
			string text = null;
			if (index >= 0) {
				ToolTipTextNeededEventArgs args = new ToolTipTextNeededEventArgs();
				ToolTipTextNeeded(new RadListVisualItem(shown[index]), args);
				text = args.ToolTipText;
			}
			toolTip.SetToolTip(list, text);
		}

		protected override void Dispose(bool disposing) {
			if (disposing)
				toolTip?.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>A list view that shows check boxes.</summary>
	public class RadCheckedListBox : RadListView
	{
		public RadCheckedListBox() {
			ShowCheckBoxes = true;
		}

		public bool HotTracking { get; set; }
	}
}
