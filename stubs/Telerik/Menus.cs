// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	public enum RadDirection { Left, Right, Up, Down }

	/// <summary>A clickable item; in ribbons and strips it shows as a tool-strip button.</summary>
	public class RadButtonElement : RadItem
	{
		Padding borderThickness = new Padding(1);
		bool useDefaultDisabledPaint, useCompatibleTextRendering;
		RadFitToSizeMode fitToSizeMode;

		public Padding BorderThickness { get => borderThickness; set => SetField(ref borderThickness, value, nameof(BorderThickness)); }
		public bool UseDefaultDisabledPaint { get => useDefaultDisabledPaint; set => SetField(ref useDefaultDisabledPaint, value, nameof(UseDefaultDisabledPaint)); }
		public bool UseCompatibleTextRendering { get => useCompatibleTextRendering; set => SetField(ref useCompatibleTextRendering, value, nameof(UseCompatibleTextRendering)); }
		public RadFitToSizeMode FitToSizeMode { get => fitToSizeMode; set => SetField(ref fitToSizeMode, value, nameof(FitToSizeMode)); }
	}

	/// <summary>A button with a drop-down list of menu items.</summary>
	public class RadDropDownButtonElement : RadButtonElement
	{
		readonly RadItemOwnerCollection items;
		RadDirection dropDownDirection = RadDirection.Down;
		Size arrowButtonMinSize;
		bool expandArrowButton;

		public RadDropDownButtonElement() {
			items = new RadItemOwnerCollection(this);
		}

		public RadItemOwnerCollection Items => items;

		public RadDirection DropDownDirection { get => dropDownDirection; set => SetField(ref dropDownDirection, value, nameof(DropDownDirection)); }
		public Size ArrowButtonMinSize { get => arrowButtonMinSize; set => SetField(ref arrowButtonMinSize, value, nameof(ArrowButtonMinSize)); }
		public bool ExpandArrowButton { get => expandArrowButton; set => SetField(ref expandArrowButton, value, nameof(ExpandArrowButton)); }

		/// <summary>The tool-strip item that currently shows this element.</summary>
		internal ToolStripDropDownItem Rendered { get; set; }

		internal virtual bool CanDropDown => IsEnabledInTree && items.Count != 0;

		/// <summary>Opens the drop-down under the element when it is on screen.</summary>
		public void ShowDropDown() {
			ToolStripDropDownItem t = Rendered;
			if (t == null || t.IsDisposed || t.Owner == null || !t.Owner.Visible || !t.Owner.IsHandleCreated || !CanDropDown)
				return;
			t.ShowDropDown();
		}
	}

	/// <summary>
	/// A drop-down button whose action part clicks DefaultItem (or the element itself when there is
	/// none) and whose arrow part opens Items.
	/// </summary>
	public class RadSplitButtonElement : RadDropDownButtonElement
	{
		readonly RadButtonElement actionButton = new RadButtonElement();
		readonly RadButtonElement arrowButton = new RadButtonElement();
		RadItem defaultItem;

		public RadSplitButtonElement() {
			Children.Add(actionButton);
			Children.Add(arrowButton);
			actionButton.Click += (s, e) => OnActionClick();
		}

		public RadButtonElement ActionButton => actionButton;

		public RadButtonElement ArrowButton => arrowButton;

		public RadItem DefaultItem { get => defaultItem; set => SetField(ref defaultItem, value, nameof(DefaultItem)); }

		internal override bool CanDropDown => base.CanDropDown && arrowButton.Enabled;

		public override void PerformClick() {
			if (IsEnabledInTree)
				OnActionClick();
		}

		void OnActionClick() {
			if (defaultItem != null)
				defaultItem.PerformClick();
			else
				OnClick(EventArgs.Empty);
		}

		internal void ClickAction() {
			actionButton.PerformClick();
		}
	}

	/// <summary>Base of menu entries: an item with sub-items.</summary>
	public class RadMenuItemBase : RadButtonElement
	{
		readonly RadItemOwnerCollection items;

		public RadMenuItemBase() {
			items = new RadItemOwnerCollection(this);
		}

		public RadItemOwnerCollection Items => items;
	}

	/// <summary>A menu entry with text, check mark and sub-items.</summary>
	public class RadMenuItem : RadMenuItemBase
	{
		bool isChecked;

		public RadMenuItem() {
		}

		public RadMenuItem(string text) {
			Text = text;
		}

		public RadMenuItem(string text, object tag) : this(text) {
			Tag = tag;
		}

		public bool IsChecked { get => isChecked; set => SetField(ref isChecked, value, nameof(IsChecked)); }

		/// <summary>
		/// Raises Click while the item itself is enabled: a drop-down's items are not disabled with
		/// the button or group that lists them (014 replays a chart item while its group is off).
		/// </summary>
		public override void PerformClick() {
			if (Enabled)
				OnClick(EventArgs.Empty);
		}
	}

	public class RadMenuSeparatorItem : RadMenuItemBase
	{
	}

	public class CommandBarSeparator : RadItem
	{
		bool visibleInOverflowMenu = true;

		public bool VisibleInOverflowMenu { get => visibleInOverflowMenu; set => SetField(ref visibleInOverflowMenu, value, nameof(VisibleInOverflowMenu)); }
	}

	/// <summary>A text item of a strip; its Click is raised when the text is clicked.</summary>
	public class RadLabelElement : LightVisualElement
	{
	}

	/// <summary>A pop-up menu of items, shown as a context menu strip.</summary>
	public class RadDropDownMenu : Component
	{
		readonly RadItemOwnerCollection items = new RadItemOwnerCollection();
		ContextMenuStrip strip;

		public event CancelEventHandler DropDownOpening;
		public event EventHandler DropDownClosed;

		public RadItemOwnerCollection Items => items;

		public bool IsVisible => strip != null && strip.Visible;

		protected virtual void OnDropDownOpening(CancelEventArgs e) {
			DropDownOpening?.Invoke(this, e);
		}

		protected virtual void OnDropDownClosed(EventArgs e) {
			DropDownClosed?.Invoke(this, e);
		}

		/// <summary>Builds the strip, raising DropDownOpening first; null when cancelled.</summary>
		ContextMenuStrip Prepare() {
			CancelEventArgs ce = new CancelEventArgs();
			OnDropDownOpening(ce);
			if (ce.Cancel)
				return null;
			if (strip == null) {
				strip = new ContextMenuStrip();
				strip.Closed += (s, e) => OnDropDownClosed(EventArgs.Empty);
			}
			ToolStripItemBinder.Fill(strip.Items, items, ItemContext.DropDown);
			return strip.Items.Count == 0 ? null : strip;
		}

		public void Show(Control control, Point location) {
			Prepare()?.Show(control, location);
		}

		public void Show(Control control, int x, int y) {
			Show(control, new Point(x, y));
		}

		public void Show(Point screenLocation) {
			Prepare()?.Show(screenLocation);
		}

		public void Hide() {
			strip?.Close();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && strip != null) {
				ToolStripItemBinder.Clear(strip.Items);
				strip.Dispose();
				strip = null;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>A context menu; DropDownOpening may cancel it.</summary>
	public class RadContextMenu : Component
	{
		readonly RadDropDownMenu dropDown = new RadDropDownMenu();

		public event CancelEventHandler DropDownOpening {
			add => dropDown.DropDownOpening += value;
			remove => dropDown.DropDownOpening -= value;
		}

		public RadDropDownMenu DropDown => dropDown;

		public RadItemOwnerCollection Items => dropDown.Items;

		public void Show(Control control, Point location) {
			dropDown.Show(control, location);
		}

		public void Show(Point screenLocation) {
			dropDown.Show(screenLocation);
		}

		protected override void Dispose(bool disposing) {
			if (disposing)
				dropDown.Dispose();
			base.Dispose(disposing);
		}
	}

	internal enum ItemContext { ToolBar, DropDown, StatusStrip }

	/// <summary>
	/// Renders Rad items as tool-strip items and keeps them in step: text, tooltip, image, enabled,
	/// visibility and check state follow the element, and a click on the tool-strip item raises the
	/// element's Click.
	/// </summary>
	internal static class ToolStripItemBinder
	{
		/// <summary>Replaces the strip items with fresh ones for the given Rad items.</summary>
		public static void Fill(ToolStripItemCollection target, IEnumerable<RadItem> items, ItemContext context) {
			Clear(target);
			foreach (RadItem item in items)
				target.Add(Create(item, context));
		}

		public static void Clear(ToolStripItemCollection target) {
			foreach (ToolStripItem t in target.Cast<ToolStripItem>().ToList()) {
				target.Remove(t);
				t.Dispose();
			}
		}

		public static ToolStripItem Create(RadItem item, ItemContext context) {
			ToolStripItem t;
			if (item is RadMenuSeparatorItem || item is CommandBarSeparator) {
				t = new ToolStripSeparator();
			} else if (item is RadSplitButtonElement split) {
				ToolStripSplitButton sb = new ToolStripSplitButton();
				sb.ButtonClick += (s, e) => split.ClickAction();
				BindDropDown(split, sb);
				t = sb;
			} else if (item is RadDropDownButtonElement drop) {
				ToolStripDropDownItem db = context == ItemContext.DropDown ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
				db.Click += (s, e) => drop.PerformClick();
				BindDropDown(drop, db);
				t = db;
			} else if (item is RadMenuItemBase menu) {
				ToolStripMenuItem mi = new ToolStripMenuItem();
				mi.Click += (s, e) => menu.PerformClick();
				BindSubItems(menu.Items, mi);
				t = mi;
			} else if (item is RadButtonElement button) {
				t = context == ItemContext.DropDown ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
				t.Click += (s, e) => button.PerformClick();
			} else {
				Control hosted = item.CreateHostedControl();
				if (hosted != null) {
					t = new ToolStripControlHost(hosted);
				} else {
					t = context == ItemContext.StatusStrip ? new ToolStripStatusLabel() : context == ItemContext.DropDown ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripLabel();
					t.Click += (s, e) => item.PerformClick();
				}
			}
			t.Tag = item;
			Sync(item, t, null);
			PropertyChangedEventHandler handler = (s, e) => Sync(item, t, e.PropertyName);
			item.PropertyChanged += handler;
			t.Disposed += (s, e) => item.PropertyChanged -= handler;
			if (item is RadSplitButtonElement sp) {
				PropertyChangedEventHandler arrow = (s, e) => Sync(item, t, null);
				sp.ArrowButton.PropertyChanged += arrow;
				t.Disposed += (s, e) => sp.ArrowButton.PropertyChanged -= arrow;
			}
			return t;
		}

		static void BindDropDown(RadDropDownButtonElement element, ToolStripDropDownItem t) {
			element.Rendered = t;
			BindSubItems(element.Items, t);
			t.DropDown.Opening += (s, e) => {
				if (!element.CanDropDown)
					e.Cancel = true;
			};
			t.Disposed += (s, e) => {
				if (element.Rendered == t)
					element.Rendered = null;
			};
		}

		static void BindSubItems(RadItemCollection items, ToolStripDropDownItem t) {
			Fill(t.DropDownItems, items, ItemContext.DropDown);
			EventHandler changed = (s, e) => Fill(t.DropDownItems, items, ItemContext.DropDown);
			items.ItemsChanged += changed;
			t.Disposed += (s, e) => {
				items.ItemsChanged -= changed;
				Clear(t.DropDownItems);
			};
		}

		static string MenuText(RadItem item) {
			string text = item.Text ?? "";
			return item.UseMnemonic ? text : text.Replace("&", "&&");
		}

		public static void Sync(RadItem item, ToolStripItem t, string property) {
			if (t.IsDisposed)
				return;
			bool all = property == null;
			if (all || property == nameof(RadItem.Text) || property == nameof(RadItem.UseMnemonic)) {
				if (!(t is ToolStripControlHost) && !(t is ToolStripSeparator))
					t.Text = MenuText(item);
			}
			if (all || property == nameof(RadItem.ToolTipText))
				t.ToolTipText = string.IsNullOrEmpty(item.ToolTipText) ? null : item.ToolTipText;
			if (all || property == nameof(RadElement.Enabled))
				t.Enabled = item.Enabled;
			if (all || property == nameof(RadElement.Visibility))
				t.Visible = item.Visibility == ElementVisibility.Visible;
			if (all || property == nameof(RadElement.Name))
				t.Name = item.Name;
			if (t is ToolStripControlHost || t is ToolStripSeparator)
				return;
			if (all || property == nameof(RadItem.Image) || property == nameof(RadItem.DisplayStyle)) {
				t.Image = item.Image;
				switch (item.DisplayStyle) {
					case DisplayStyle.None: t.DisplayStyle = ToolStripItemDisplayStyle.None; break;
					case DisplayStyle.Text: t.DisplayStyle = ToolStripItemDisplayStyle.Text; break;
					case DisplayStyle.Image: t.DisplayStyle = item.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text; break;
					default: t.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText; break;
				}
			}
			if (all || property == nameof(RadItem.TextImageRelation))
				t.TextImageRelation = item.TextImageRelation;
			if (all || property == nameof(RadItem.ImageAlignment))
				t.ImageAlign = item.ImageAlignment;
			if (all || property == nameof(RadItem.TextAlignment))
				t.TextAlign = item.TextAlignment;
			if (all || property == nameof(VisualElement.ForeColor)) {
				if (!item.ForeColor.IsEmpty)
					t.ForeColor = item.ForeColor;
			}
			if ((all || property == nameof(RadMenuItem.IsChecked)) && item is RadMenuItem m && t is ToolStripMenuItem tm)
				tm.Checked = m.IsChecked;
		}
	}
}
