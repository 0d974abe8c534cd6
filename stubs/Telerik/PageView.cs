// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	[Flags]
	public enum StripViewButtons { None = 0, LeftScroll = 1, RightScroll = 2, ItemList = 4 }

	public class RadPageViewEventArgs : EventArgs
	{
		public RadPageViewEventArgs(RadPageViewPage page) {
			Page = page;
		}

		public RadPageViewPage Page { get; }
	}

	public class RadPageViewCancelEventArgs : CancelEventArgs
	{
		public RadPageViewCancelEventArgs(RadPageViewPage page) {
			Page = page;
		}

		public RadPageViewPage Page { get; }
	}

	public class RadPageViewMenuDisplayingEventArgs : CancelEventArgs
	{
		public RadPageViewMenuDisplayingEventArgs(List<RadMenuItemBase> items) {
			Items = items;
		}

		public List<RadMenuItemBase> Items { get; }
	}

	/// <summary>The tab of a page; collapsing it takes the tab out of the strip.</summary>
	public class RadPageViewItem : RadItem
	{
		internal RadPageViewItem() {
		}
	}

	public class RadPageViewButtonElement : RadItem
	{
	}

	public class StripViewButtonsPanel : RadElement
	{
		public RadPageViewButtonElement ItemListButton { get; } = new RadPageViewButtonElement();
		public RadPageViewButtonElement ScrollLeftButton { get; } = new RadPageViewButtonElement();
		public RadPageViewButtonElement ScrollRightButton { get; } = new RadPageViewButtonElement();
	}

	public class RadPageViewStripItemContainer : RadElement
	{
		public StripViewButtonsPanel ButtonsPanel { get; } = new StripViewButtonsPanel();
	}

	public class RadPageViewElement : LightVisualElement
	{
	}

	/// <summary>The strip of tabs; StripButtons with ItemList shows the page-list button.</summary>
	public class RadPageViewStripElement : RadPageViewElement
	{
		StripViewButtons stripButtons = StripViewButtons.None;
		internal RadPageView Owner;

		public RadPageViewStripItemContainer ItemContainer { get; } = new RadPageViewStripItemContainer();

		public StripViewButtons StripButtons {
			get => stripButtons;
			set {
				stripButtons = value;
				Owner?.UpdateListButton();
			}
		}
	}

	/// <summary>A page: a panel shown in its own tab of the page view.</summary>
	public class RadPageViewPage : Panel
	{
		internal RadPageView Owner;
		internal readonly TabPage Host;

		public RadPageViewPage() : this("") {
		}

		public RadPageViewPage(string text) {
			Host = new TabPage(text ?? "");
			Dock = DockStyle.Fill;
			Text = text ?? "";
			Host.Controls.Add(this);
			Item.Text = Text;
			Item.PropertyChanged += (s, e) => {
				if (e.PropertyName == nameof(RadElement.Visibility))
					Owner?.SyncTabs();
			};
		}

		public RadPageViewItem Item { get; } = new RadPageViewItem();

		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			if (Host != null)
				Host.Text = Text;
			Item.Text = Text;
		}
	}

	public class RadPageViewPageCollection : Collection<RadPageViewPage>
	{
		readonly RadPageView owner;

		internal RadPageViewPageCollection(RadPageView owner) {
			this.owner = owner;
		}

		/// <summary>The first page with this Text, or null.</summary>
		public RadPageViewPage this[string text] => this.FirstOrDefault(p => p.Text == text);

		protected override void InsertItem(int index, RadPageViewPage item) {
			item.Owner?.Pages.Remove(item);
			base.InsertItem(index, item);
			item.Owner = owner;
			owner.OnPageAdded(item);
		}

		protected override void SetItem(int index, RadPageViewPage item) {
			RemoveItem(index);
			InsertItem(index, item);
		}

		protected override void RemoveItem(int index) {
			RadPageViewPage page = this[index];
			base.RemoveItem(index);
			page.Owner = null;
			owner.OnPageRemoved(page, index);
		}

		protected override void ClearItems() {
			List<RadPageViewPage> removed = this.ToList();
			base.ClearItems();
			foreach (RadPageViewPage page in removed)
				page.Owner = null;
			owner.OnPagesCleared(removed);
		}
	}

	/// <summary>A tab control whose pages are RadPageViewPage panels.</summary>
	public class RadPageView : RadControl
	{
		readonly TabControl tabs;
		readonly Button listButton;
		readonly ToolTip toolTip = new ToolTip();
		readonly RadPageViewPageCollection pages;
		readonly RadPageViewStripElement viewElement = new RadPageViewStripElement();
		RadPageViewPage selected;
		int suspended;
		bool syncing;

		public event EventHandler<RadPageViewMenuDisplayingEventArgs> ItemListMenuDisplaying;
		public event EventHandler<RadPageViewEventArgs> PageAdded;
		public event EventHandler<RadPageViewEventArgs> PageRemoved;
		public event EventHandler SelectedPageChanged;
		public event EventHandler<RadPageViewCancelEventArgs> SelectedPageChanging;

		public RadPageView() {
			pages = new RadPageViewPageCollection(this);
			viewElement.Owner = this;
			tabs = new TabControl { Dock = DockStyle.Fill };
			tabs.Selecting += OnTabSelecting;
			tabs.SelectedIndexChanged += OnTabSelectedIndexChanged;
			listButton = new Button { Text = "\u25BE", Size = new Size(20, 20), FlatStyle = FlatStyle.Flat, Visible = false, TabStop = false };
			listButton.Click += (s, e) => ShowItemListMenu();
			listButton.MouseEnter += (s, e) => toolTip.SetToolTip(listButton, viewElement.ItemContainer.ButtonsPanel.ItemListButton.ToolTipText);
			Controls.Add(listButton);
			Controls.Add(tabs);
			listButton.BringToFront();
			Size = new Size(400, 300);
		}

		public RadPageViewPageCollection Pages => pages;

		public RadPageViewElement ViewElement => viewElement;

		bool EventsOn => suspended == 0;

		public void SuspendEvents() {
			suspended++;
		}

		public void ResumeEvents() {
			if (suspended > 0)
				suspended--;
		}

		public RadPageViewPage SelectedPage {
			get => selected;
			set {
				if (value == selected || (value != null && value.Owner != this))
					return;
				if (EventsOn) {
					RadPageViewCancelEventArgs e = new RadPageViewCancelEventArgs(value);
					SelectedPageChanging?.Invoke(this, e);
					if (e.Cancel)
						return;
				}
				SetSelected(value);
			}
		}

		void SetSelected(RadPageViewPage page) {
			selected = page;
			ShowSelectedTab();
			if (EventsOn)
				SelectedPageChanged?.Invoke(this, EventArgs.Empty);
		}

		void ShowSelectedTab() {
			if (selected != null && tabs.TabPages.Contains(selected.Host) && tabs.SelectedTab != selected.Host) {
				syncing = true;
				try {
					tabs.SelectedTab = selected.Host;
				} finally {
					syncing = false;
				}
			}
		}

		RadPageViewPage PageOf(TabPage host) {
			return host == null ? null : pages.FirstOrDefault(p => p.Host == host);
		}

		void OnTabSelecting(object sender, TabControlCancelEventArgs e) {
			if (syncing)
				return;
			RadPageViewPage page = PageOf(e.TabPage);
			if (page == null || page == selected || !EventsOn)
				return;
			RadPageViewCancelEventArgs args = new RadPageViewCancelEventArgs(page);
			SelectedPageChanging?.Invoke(this, args);
			if (args.Cancel)
				e.Cancel = true;
		}

		void OnTabSelectedIndexChanged(object sender, EventArgs e) {
			if (syncing)
				return;
			RadPageViewPage page = PageOf(tabs.SelectedTab);
			if (page != null && page != selected)
				SetSelected(page);
		}

		/// <summary>Puts the tabs of the pages whose Item is Visible into the strip, in page order.</summary>
		internal void SyncTabs() {
			List<TabPage> wanted = pages.Where(p => p.Item.Visibility == ElementVisibility.Visible).Select(p => p.Host).ToList();
			if (tabs.TabPages.Cast<TabPage>().SequenceEqual(wanted))
				return;
			syncing = true;
			try {
				tabs.SuspendLayout();
				tabs.TabPages.Clear();
				tabs.TabPages.AddRange(wanted.ToArray());
				tabs.ResumeLayout();
			} finally {
				syncing = false;
			}
			ShowSelectedTab();
		}

		internal void OnPageAdded(RadPageViewPage page) {
			SyncTabs();
			if (EventsOn)
				PageAdded?.Invoke(this, new RadPageViewEventArgs(page));
			if (selected == null)
				SelectedPage = page;
		}

		internal void OnPageRemoved(RadPageViewPage page, int index) {
			SyncTabs();
			if (page == selected)
				SetSelected(Neighbour(index));
			if (EventsOn)
				PageRemoved?.Invoke(this, new RadPageViewEventArgs(page));
		}

		/// <summary>The page that takes the place of a removed selected page: the nearest one with a tab.</summary>
		RadPageViewPage Neighbour(int index) {
			if (pages.Count == 0)
				return null;
			for (int d = 0; d < pages.Count; d++) {
				foreach (int i in new[] { index + d, index - 1 - d })
					if (i >= 0 && i < pages.Count && pages[i].Item.Visibility == ElementVisibility.Visible)
						return pages[i];
			}
			return pages[Math.Min(index, pages.Count - 1)];
		}

		internal void OnPagesCleared(List<RadPageViewPage> removed) {
			SyncTabs();
			if (selected != null)
				SetSelected(null);
			if (EventsOn)
				foreach (RadPageViewPage page in removed)
					PageRemoved?.Invoke(this, new RadPageViewEventArgs(page));
		}

		internal void UpdateListButton() {
			listButton.Visible = (viewElement.StripButtons & StripViewButtons.ItemList) != 0;
			PlaceListButton();
		}

		void PlaceListButton() {
			listButton.Location = new Point(Math.Max(0, ClientSize.Width - listButton.Width - 1), 1);
			listButton.BringToFront();
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			PlaceListButton();
		}

		/// <summary>The page-list menu: one entry per page; handlers may collapse entries or cancel it.</summary>
		void ShowItemListMenu() {
			Dictionary<RadMenuItemBase, RadPageViewPage> map = new Dictionary<RadMenuItemBase, RadPageViewPage>();
			List<RadMenuItemBase> items = new List<RadMenuItemBase>();
			foreach (RadPageViewPage page in pages) {
				if (page.Item.Visibility != ElementVisibility.Visible)
					continue;
				RadMenuItem item = new RadMenuItem(page.Text);
				map[item] = page;
				items.Add(item);
			}
			RadPageViewMenuDisplayingEventArgs args = new RadPageViewMenuDisplayingEventArgs(items);
			ItemListMenuDisplaying?.Invoke(this, args);
			if (args.Cancel)
				return;
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (RadMenuItemBase item in args.Items) {
				if (item.Visibility != ElementVisibility.Visible || !map.TryGetValue(item, out RadPageViewPage page))
					continue;
				ToolStripMenuItem entry = new ToolStripMenuItem(item.Text) { Checked = page == selected };
				entry.Click += (s, e) => SelectedPage = page;
				menu.Items.Add(entry);
			}
			if (menu.Items.Count != 0)
				menu.Show(listButton, new Point(0, listButton.Height));
		}
	}
}
