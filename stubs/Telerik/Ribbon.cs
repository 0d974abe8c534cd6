// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
	public class RibbonBarCaptionLayout : RadElement
	{
		readonly TextPrimitive captionTextElement = new TextPrimitive();

		public RibbonBarCaptionLayout() {
			Children.Add(captionTextElement);
		}

		public TextPrimitive CaptionTextElement => captionTextElement;
	}

	public class RadRibbonBarCaption : RadItem
	{
		readonly RibbonBarCaptionLayout captionLayout = new RibbonBarCaptionLayout();

		public RadRibbonBarCaption() {
			Children.Add(captionLayout);
		}

		public RibbonBarCaptionLayout CaptionLayout => captionLayout;
	}

	public class RadQuickAccessToolBar : RadItem
	{
	}

	public class RadApplicationMenuButtonElement : RadItem
	{
	}

	/// <summary>A ribbon tab: its Items are the groups.</summary>
	public class RibbonTab : RadItem
	{
		readonly RadItemOwnerCollection items;
		bool isSelected;

		public RibbonTab() {
			items = new RadItemOwnerCollection(this);
		}

		public RadItemOwnerCollection Items => items;

		public bool IsSelected { get => isSelected; set => SetField(ref isSelected, value, nameof(IsSelected)); }
	}

	/// <summary>A group of a ribbon tab; disabling it greys all its items.</summary>
	public class RadRibbonBarGroup : RadItem
	{
		readonly RadItemOwnerCollection items;

		public RadRibbonBarGroup() {
			items = new RadItemOwnerCollection(this);
		}

		public RadItemOwnerCollection Items => items;
	}

	/// <summary>The ribbon's element: command tabs plus the cosmetic caption, quick-access and application-button parts.</summary>
	public class RadRibbonBarElement : RadItem
	{
		readonly RadItemOwnerCollection commandTabs;
		readonly RadRibbonBarCaption ribbonCaption = new RadRibbonBarCaption();
		readonly RadQuickAccessToolBar quickAccessToolBar = new RadQuickAccessToolBar();
		readonly RadApplicationMenuButtonElement applicationButtonElement = new RadApplicationMenuButtonElement();

		public RadRibbonBarElement() {
			commandTabs = new RadItemOwnerCollection(this);
			// child order: caption, tab strip, quick-access bar, two layout parts, application button
			Children.Add(ribbonCaption);
			Children.Add(new LightVisualElement());
			Children.Add(quickAccessToolBar);
			Children.Add(new LightVisualElement());
			Children.Add(new LightVisualElement());
			Children.Add(applicationButtonElement);
		}

		public RadItemOwnerCollection CommandTabs => commandTabs;
		public RadRibbonBarCaption RibbonCaption => ribbonCaption;
		public RadQuickAccessToolBar QuickAccessToolBar => quickAccessToolBar;
		public RadApplicationMenuButtonElement ApplicationButtonElement => applicationButtonElement;
	}

	/// <summary>
	/// A ribbon docked at the top: one tab page per command tab, each showing its groups as
	/// captioned tool strips of the group's items.
	/// </summary>
	public class RadRibbonBar : RadControl
	{
		readonly RadRibbonBarElement ribbonBarElement = new RadRibbonBarElement();
		readonly TabControl tabs = new TabControl();
		readonly List<Action> unhook = new List<Action>();
		readonly Dictionary<RibbonTab, TabPage> pages = new Dictionary<RibbonTab, TabPage>();
		bool dirty = true, syncing;

		public RadRibbonBar() {
			RootElement.Children.Add(ribbonBarElement);
			tabs.Dock = DockStyle.Fill;
			tabs.SelectedIndexChanged += OnTabSelected;
			Controls.Add(tabs);
			// a control the form adds to the ribbon shows above the tabs, where the form placed it
			ControlAdded += (s, e) => tabs.SendToBack();
			Dock = DockStyle.Top;
			Size = new Size(400, 160);
			ribbonBarElement.CommandTabs.ItemsChanged += (s, e) => Rebuild();
		}

		public RadRibbonBarElement RibbonBarElement => ribbonBarElement;

		public RadItemOwnerCollection CommandTabs => ribbonBarElement.CommandTabs;

		public Image StartButtonImage { get; set; }

		public bool ShowExpandButton { get; set; } = true;

		public bool CollapseRibbonOnTabDoubleClick { get; set; } = true;

		public override string Text {
			get => base.Text;
			set {
				base.Text = value;
				ribbonBarElement.Text = value;
			}
		}

		public override void EndInit() {
			base.EndInit();
			if (!IsInitializing && dirty)
				Rebuild();
		}

		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			if (dirty)
				Rebuild();
		}

		/// <summary>Recreates the pages and groups from CommandTabs.</summary>
		void Rebuild() {
			dirty = true;
			if (IsInitializing)
				return;
			dirty = false;
			foreach (Action a in unhook)
				a();
			unhook.Clear();
			pages.Clear();
			syncing = true;
			try {
				foreach (TabPage old in tabs.TabPages.Cast<TabPage>().ToList()) {
					tabs.TabPages.Remove(old);
					DisposePage(old);
				}
				TabPage selected = null;
				foreach (RibbonTab tab in CommandTabs.OfType<RibbonTab>()) {
					Hook(tab, (s, e) => {
						if (e.PropertyName == nameof(RibbonTab.IsSelected))
							OnTabIsSelectedChanged(tab);
						else if (e.PropertyName == nameof(RadElement.Visibility))
							Rebuild();
						else if (e.PropertyName == nameof(RadItem.Text) && pages.TryGetValue(tab, out TabPage p))
							p.Text = tab.Text;
					});
					EventHandler itemsChanged = (s, e) => Rebuild();
					tab.Items.ItemsChanged += itemsChanged;
					unhook.Add(() => tab.Items.ItemsChanged -= itemsChanged);
					if (tab.Visibility != ElementVisibility.Visible)
						continue;
					TabPage page = CreatePage(tab);
					pages[tab] = page;
					tabs.TabPages.Add(page);
					if (tab.IsSelected && selected == null)
						selected = page;
				}
				if (selected != null)
					tabs.SelectedTab = selected;
			} finally {
				syncing = false;
			}
			SyncSelection();
		}

		void Hook(RadElement element, PropertyChangedEventHandler handler) {
			element.PropertyChanged += handler;
			unhook.Add(() => element.PropertyChanged -= handler);
		}

		static void DisposePage(TabPage page) {
			foreach (ToolStrip strip in Descendants(page).OfType<ToolStrip>().ToList())
				ToolStripItemBinder.Clear(strip.Items);
			page.Dispose();
		}

		static IEnumerable<Control> Descendants(Control c) {
			foreach (Control child in c.Controls) {
				yield return child;
				foreach (Control d in Descendants(child))
					yield return d;
			}
		}

		TabPage CreatePage(RibbonTab tab) {
			TabPage page = new TabPage(tab.Text) { Tag = tab, Name = tab.Name };
			FlowLayoutPanel row = new FlowLayoutPanel {
				Dock = DockStyle.Fill,
				WrapContents = false,
				FlowDirection = FlowDirection.LeftToRight,
				AutoScroll = true
			};
			foreach (RadRibbonBarGroup group in tab.Items.OfType<RadRibbonBarGroup>())
				row.Controls.Add(CreateGroup(group));
			page.Controls.Add(row);
			return page;
		}

		Control CreateGroup(RadRibbonBarGroup group) {
			FlowLayoutPanel box = new FlowLayoutPanel {
				FlowDirection = FlowDirection.TopDown,
				WrapContents = false,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				BorderStyle = BorderStyle.FixedSingle,
				Margin = new Padding(2),
				Tag = group,
				Name = group.Name
			};
			ToolStrip strip = new ToolStrip {
				GripStyle = ToolStripGripStyle.Hidden,
				Dock = DockStyle.None,
				AutoSize = true,
				CanOverflow = false,
				RenderMode = ToolStripRenderMode.System,
				BackColor = SystemColors.Control
			};
			ToolStripItemBinder.Fill(strip.Items, group.Items, ItemContext.ToolBar);
			Label caption = new Label {
				Text = group.Text,
				AutoSize = true,
				Anchor = AnchorStyles.None,
				TextAlign = ContentAlignment.MiddleCenter,
				UseMnemonic = group.UseMnemonic
			};
			box.Controls.Add(strip);
			box.Controls.Add(caption);
			box.Enabled = group.Enabled;
			box.Visible = group.Visibility == ElementVisibility.Visible;
			EventHandler itemsChanged = (s, e) => ToolStripItemBinder.Fill(strip.Items, group.Items, ItemContext.ToolBar);
			group.Items.ItemsChanged += itemsChanged;
			unhook.Add(() => group.Items.ItemsChanged -= itemsChanged);
			Hook(group, (s, e) => {
				switch (e.PropertyName) {
					case nameof(RadElement.Enabled): box.Enabled = group.Enabled; break;
					case nameof(RadElement.Visibility): box.Visible = group.Visibility == ElementVisibility.Visible; break;
					case nameof(RadItem.Text): caption.Text = group.Text; break;
				}
			});
			return box;
		}

		void OnTabIsSelectedChanged(RibbonTab tab) {
			if (syncing)
				return;
			if (tab.IsSelected && pages.TryGetValue(tab, out TabPage page)) {
				syncing = true;
				try {
					tabs.SelectedTab = page;
				} finally {
					syncing = false;
				}
			}
			SyncSelection();
		}

		void OnTabSelected(object sender, EventArgs e) {
			if (!syncing)
				SyncSelection();
		}

		/// <summary>Makes IsSelected true only for the tab on show.</summary>
		void SyncSelection() {
			if (syncing)
				return;
			RibbonTab current = tabs.SelectedTab?.Tag as RibbonTab;
			if (current == null)
				return;
			syncing = true;
			try {
				foreach (RibbonTab tab in CommandTabs.OfType<RibbonTab>())
					tab.IsSelected = tab == current;
			} finally {
				syncing = false;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				foreach (Action a in unhook)
					a();
				unhook.Clear();
				foreach (TabPage page in tabs.TabPages.Cast<TabPage>().ToList())
					DisposePage(page);
			}
			base.Dispose(disposing);
		}
	}
}
