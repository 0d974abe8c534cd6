// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
	public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);

	public class ListViewItemEventArgs : EventArgs
	{
		public ListViewItemEventArgs(ListViewDataItem item) {
			Item = item;
		}

		public ListViewDataItem Item { get; }
	}

	public class ListViewDataItem
	{
		string text = "";
		ToggleState checkState = ToggleState.Off;
		internal RadListView Owner;
		internal ListViewItem View;

		public ListViewDataItem() {
		}

		public ListViewDataItem(string text) {
			this.text = text ?? "";
		}

		public object Tag { get; set; }

		public string Text {
			get => text;
			set {
				text = value ?? "";
				if (View != null)
					View.Text = text;
			}
		}

		public ToggleState CheckState {
			get => checkState;
			set {
				if (checkState == value)
					return;
				checkState = value;
				Owner?.OnItemCheckStateChanged(this);
			}
		}

		public override string ToString() {
			return text;
		}
	}

	public class ListViewDataItemCollection : Collection<ListViewDataItem>
	{
		readonly RadListView owner;

		public event NotifyCollectionChangedEventHandler CollectionChanged;

		internal ListViewDataItemCollection(RadListView owner) {
			this.owner = owner;
		}

		public ListViewDataItem Add(string text) {
			ListViewDataItem item = new ListViewDataItem(text);
			Add(item);
			return item;
		}

		public void AddRange(params string[] texts) {
			foreach (string text in texts)
				Add(text);
		}

		void Raise(IList<ListViewDataItem> newItems) {
			CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(newItems.ToList()));
		}

		protected override void InsertItem(int index, ListViewDataItem item) {
			item.Owner?.Items.Remove(item);
			base.InsertItem(index, item);
			item.Owner = owner;
			owner.OnItemInserted(item);
			Raise(new[] { item });
		}

		protected override void SetItem(int index, ListViewDataItem item) {
			RemoveItem(index);
			InsertItem(index, item);
		}

		protected override void RemoveItem(int index) {
			ListViewDataItem item = this[index];
			base.RemoveItem(index);
			item.Owner = null;
			owner.OnItemRemoved(item);
			Raise(new ListViewDataItem[0]);
		}

		protected override void ClearItems() {
			List<ListViewDataItem> removed = this.ToList();
			base.ClearItems();
			foreach (ListViewDataItem item in removed)
				item.Owner = null;
			owner.OnItemsCleared();
			Raise(new ListViewDataItem[0]);
		}
	}

	/// <summary>The items whose CheckState is On, in Items order; it follows later changes.</summary>
	public class ListViewCheckedItemCollection : ReadOnlyCollection<ListViewDataItem>
	{
		internal ListViewCheckedItemCollection(IList<ListViewDataItem> list) : base(list) {
		}
	}

	/// <summary>The selected items, in display order; it follows later changes.</summary>
	public class ListViewSelectedItemCollection : ReadOnlyCollection<ListViewDataItem>
	{
		internal ListViewSelectedItemCollection(IList<ListViewDataItem> list) : base(list) {
		}
	}

	public class ItemScroller
	{
		readonly RadListView owner;

		internal ItemScroller(RadListView owner) {
			this.owner = owner;
		}

		public void ScrollToItem(ListViewDataItem item) {
			if (item?.Owner == owner && item.View != null)
				item.View.EnsureVisible();
		}
	}

	public class BaseListViewElement : LightVisualElement
	{
		internal BaseListViewElement(RadListView owner) {
			Scroller = new ItemScroller(owner);
		}

		public ItemScroller Scroller { get; }
	}

	public class RadListViewElement : LightVisualElement
	{
		internal RadListViewElement(RadListView owner) {
			ViewElement = new BaseListViewElement(owner);
		}

		public BaseListViewElement ViewElement { get; }
	}

	/// <summary>A list of text items on a WinForms ListView, with optional check boxes and sorting.</summary>
	public class RadListView : RadControl
	{
		readonly ListView list;
		readonly ListViewDataItemCollection items;
		readonly ListViewCheckedItemCollection checkedItems;
		readonly ListViewSelectedItemCollection selectedItems;
		readonly SortDescriptorCollection sortDescriptors = new SortDescriptorCollection();
		readonly RadListViewElement element;
		bool enableSorting, allowEdit, allowRemove = true, syncing, rebuilding;
		int checkVersion, selectVersion;

		public event ListViewItemEventHandler ItemCheckedChanged;
		public event EventHandler SelectedItemsChanged;

		public RadListView() {
			items = new ListViewDataItemCollection(this);
			element = new RadListViewElement(this);
			checkedItems = new ListViewCheckedItemCollection(new LiveViewList<ListViewDataItem>(() => checkVersion,
				() => items.Where(i => i.CheckState == ToggleState.On).ToList()));
			selectedItems = new ListViewSelectedItemCollection(new LiveViewList<ListViewDataItem>(() => selectVersion,
				() => list.SelectedItems.Cast<ListViewItem>().Select(v => v.Tag as ListViewDataItem).Where(i => i != null).ToList()));
			list = new ListView {
				Dock = DockStyle.Fill,
				View = View.Details,
				HeaderStyle = ColumnHeaderStyle.None,
				FullRowSelect = true,
				HideSelection = false,
				MultiSelect = false
			};
			list.Columns.Add("", 100);
			list.ItemChecked += OnViewItemChecked;
			list.SelectedIndexChanged += (s, e) => {
				selectVersion++;
				if (!rebuilding)
					SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
			};
			list.AfterLabelEdit += OnAfterLabelEdit;
			list.KeyDown += OnViewKeyDown;
			list.Resize += (s, e) => FitColumn();
			sortDescriptors.Changed += (s, e) => Resort();
			Controls.Add(list);
			Size = new Size(120, 95);
		}

		public ListViewDataItemCollection Items => items;

		public ListViewCheckedItemCollection CheckedItems => checkedItems;

		public ListViewSelectedItemCollection SelectedItems => selectedItems;

		public RadListViewElement ListViewElement => element;

		public SortDescriptorCollection SortDescriptors => sortDescriptors;

		public bool ShowCheckBoxes { get => list.CheckBoxes; set => list.CheckBoxes = value; }

		public bool MultiSelect { get => list.MultiSelect; set => list.MultiSelect = value; }

		public bool AllowEdit {
			get => allowEdit;
			set {
				allowEdit = value;
				list.LabelEdit = value;
			}
		}

		/// <summary>When set, the Delete key removes the selected items.</summary>
		public bool AllowRemove { get => allowRemove; set => allowRemove = value; }

		/// <summary>With SortDescriptors, shows the items ordered by their text; Items keeps its own order.</summary>
		public bool EnableSorting {
			get => enableSorting;
			set {
				enableSorting = value;
				Resort();
			}
		}

		public bool EnableLassoSelection { get; set; }

		public void BeginUpdate() {
			list.BeginUpdate();
		}

		public void EndUpdate() {
			list.EndUpdate();
		}

		public void CheckAllItems() {
			foreach (ListViewDataItem item in items.ToList())
				item.CheckState = ToggleState.On;
		}

		public void UncheckAllItems() {
			foreach (ListViewDataItem item in items.ToList())
				item.CheckState = ToggleState.Off;
		}

		void FitColumn() {
			if (list.Columns.Count != 0)
				list.Columns[0].Width = Math.Max(20, list.ClientSize.Width - 4);
		}

		bool Sorted => enableSorting && sortDescriptors.Count != 0;

		int Compare(ListViewDataItem a, ListViewDataItem b) {
			int c = string.Compare(a.Text, b.Text, StringComparison.CurrentCultureIgnoreCase);
			return sortDescriptors[0].Direction == ListSortDirection.Descending ? -c : c;
		}

		ListViewItem CreateView(ListViewDataItem item) {
			ListViewItem view = new ListViewItem(item.Text) { Tag = item, Checked = item.CheckState == ToggleState.On };
			item.View = view;
			return view;
		}

		void Run(Action action) {
			syncing = true;
			try {
				action();
			} finally {
				syncing = false;
			}
		}

		internal void OnItemInserted(ListViewDataItem item) {
			checkVersion++;
			int at;
			if (Sorted) {
				at = 0;
				while (at < list.Items.Count && Compare((ListViewDataItem)list.Items[at].Tag, item) <= 0)
					at++;
			} else {
				at = Math.Min(items.IndexOf(item), list.Items.Count);
			}
			Run(() => list.Items.Insert(at, CreateView(item)));
		}

		internal void OnItemRemoved(ListViewDataItem item) {
			checkVersion++;
			selectVersion++;
			ListViewItem view = item.View;
			item.View = null;
			if (view != null)
				Run(() => list.Items.Remove(view));
		}

		internal void OnItemsCleared() {
			checkVersion++;
			selectVersion++;
			Run(list.Items.Clear);
		}

		void Resort() {
			IEnumerable<ListViewDataItem> order = Sorted ? items.OrderBy(i => i, Comparer<ListViewDataItem>.Create(Compare)) : (IEnumerable<ListViewDataItem>)items;
			List<ListViewDataItem> ordered = order.ToList();
			rebuilding = true;
			try {
				Run(() => {
					list.BeginUpdate();
					list.Items.Clear();
					list.Items.AddRange(ordered.Select(CreateView).ToArray());
					list.EndUpdate();
				});
			} finally {
				rebuilding = false;
			}
			selectVersion++;
		}

		internal void OnItemCheckStateChanged(ListViewDataItem item) {
			checkVersion++;
			if (item.View != null)
				Run(() => item.View.Checked = item.CheckState == ToggleState.On);
			ItemCheckedChanged?.Invoke(this, new ListViewItemEventArgs(item));
		}

		void OnViewItemChecked(object sender, ItemCheckedEventArgs e) {
			if (syncing || !(e.Item?.Tag is ListViewDataItem item))
				return;
			item.CheckState = e.Item.Checked ? ToggleState.On : ToggleState.Off;
		}

		void OnAfterLabelEdit(object sender, LabelEditEventArgs e) {
			e.CancelEdit = true;
			if (e.Label != null && e.Item >= 0 && e.Item < list.Items.Count && list.Items[e.Item].Tag is ListViewDataItem item)
				item.Text = e.Label;
		}

		void OnViewKeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode != Keys.Delete || !allowRemove)
				return;
			foreach (ListViewDataItem item in selectedItems.ToList())
				items.Remove(item);
		}
	}
}
