// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls
{
	public enum RadDropDownStyle { DropDown, DropDownList }
}

namespace Telerik.WinControls.UI.Data
{
	public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);

	public class PositionChangedEventArgs : EventArgs
	{
		public PositionChangedEventArgs(int position) {
			Position = position;
		}

		public int Position { get; }
	}
}

namespace Telerik.WinControls.UI
{
	/// <summary>Receives the changes of a RadListDataItemCollection.</summary>
	internal interface IListDataOwner
	{
		void OnItemsChanged();
	}

	/// <summary>An entry of a drop-down list or list control.</summary>
	public class RadListDataItem
	{
		string text = "";
		bool enabled = true;

		public RadListDataItem() {
		}

		public RadListDataItem(string text, object value) {
			this.text = text ?? "";
			Value = value;
		}

		internal RadListDataItemCollection Owner { get; set; }

		public string Text {
			get => text;
			set {
				text = value ?? "";
				Owner?.NotifyChanged();
			}
		}

		public object Value { get; set; }

		public object Tag { get; set; }

		/// <summary>A disabled entry is shown greyed and the user cannot select it.</summary>
		public bool Enabled {
			get => enabled;
			set {
				enabled = value;
				Owner?.NotifyChanged();
			}
		}

		/// <summary>Position in the owning Items collection, -1 when in none.</summary>
		public int Index => Owner?.IndexOf(this) ?? -1;

		public override string ToString() {
			return text;
		}
	}

	public class RadListDataItemCollection : Collection<RadListDataItem>
	{
		readonly IListDataOwner owner;
		int batch;

		internal RadListDataItemCollection(IListDataOwner owner) {
			this.owner = owner;
		}

		internal void NotifyChanged() {
			if (batch == 0)
				owner?.OnItemsChanged();
		}

		public void Add(string text) {
			Add(new RadListDataItem(text, null));
		}

		public void AddRange(IEnumerable<RadListDataItem> items) {
			batch++;
			try {
				foreach (RadListDataItem i in items)
					Add(i);
			} finally {
				batch--;
			}
			NotifyChanged();
		}

		public void AddRange(IEnumerable<string> items) {
			AddRange(items.Select(t => new RadListDataItem(t, null)).ToList());
		}

		protected override void InsertItem(int index, RadListDataItem item) {
			if (item == null)
				throw new ArgumentNullException(nameof(item));
			item.Owner?.Remove(item);
			base.InsertItem(index, item);
			item.Owner = this;
			NotifyChanged();
		}

		protected override void SetItem(int index, RadListDataItem item) {
			if (item == null)
				throw new ArgumentNullException(nameof(item));
			this[index].Owner = null;
			base.SetItem(index, item);
			item.Owner = this;
			NotifyChanged();
		}

		protected override void RemoveItem(int index) {
			this[index].Owner = null;
			base.RemoveItem(index);
			NotifyChanged();
		}

		protected override void ClearItems() {
			foreach (RadListDataItem i in this)
				i.Owner = null;
			base.ClearItems();
			NotifyChanged();
		}
	}

	/// <summary>
	/// The drop-down list: Items, selection and text over a WinForms ComboBox. Disabled items are
	/// drawn greyed and cannot be picked; Filter hides items.
	/// </summary>
	public class RadDropDownListElement : EditorBaseElement, ISupportInitialize, IListDataOwner
	{
		readonly ComboBox combo;
		readonly RadListDataItemCollection items;
		readonly LightVisualElement editableElement = new LightVisualElement();
		List<RadListDataItem> shown = new List<RadListDataItem>();
		RadListDataItem selected;
		int selectedIndex = -1;
		bool syncing;
		Predicate<RadListDataItem> filter;
		int maxDropDownItems;

		public event PositionChangedEventHandler SelectedIndexChanged;

		public RadDropDownListElement() {
			items = new RadListDataItemCollection(this);
			combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, DrawMode = DrawMode.OwnerDrawFixed, IntegralHeight = false };
			combo.DrawItem += OnDrawItem;
			combo.SelectedIndexChanged += OnComboSelectedIndexChanged;
			combo.TextChanged += (s, e) => {
				if (!syncing)
					base.Text = combo.Text;
			};
			Children.Add(editableElement);
		}

		internal ComboBox ComboBox => combo;

		protected internal override Control CreateHostedControl() {
			if (combo.IsDisposed)
				return null;
			combo.Width = Math.Max(MinSize.Width, 100);
			return combo;
		}

		public RadListDataItemCollection Items => items;

		public RadDropDownStyle DropDownStyle {
			get => combo.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown;
			set => combo.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
		}

		public int SelectedIndex {
			get => selectedIndex;
			set => Select(value >= 0 && value < items.Count ? items[value] : null);
		}

		public object SelectedValue => selected?.Value;

		public override string Text {
			get => combo.Text;
			set => combo.Text = value ?? "";
		}

		public LightVisualElement EditableElement => editableElement;

		public string EditableElementText { get => Text; set => Text = value; }

		public Predicate<RadListDataItem> Filter {
			get => filter;
			set {
				filter = value;
				Rebuild();
			}
		}

		public int MaxLength { get => combo.MaxLength; set => combo.MaxLength = value; }

		public int MaxDropDownItems {
			get => maxDropDownItems;
			set {
				maxDropDownItems = value;
				if (value > 0)
					combo.MaxDropDownItems = Math.Min(value, 100);
			}
		}

		public bool SyncSelectionWithText { get; set; } = true;
		public string FilterExpression { get; set; } = "";
		public string FormatString { get; set; } = "";
		public object DataSource { get; set; }
		public string DataMember { get; set; } = "";
		public string DisplayMember { get; set; } = "";
		public string ValueMember { get; set; } = "";
		public object AutoCompleteDataSource { get; set; }

		// Appearance and editor plumbing: kept only.
		public int ArrowButtonMinWidth { get; set; }
		public object AutoCompleteAppend { get; set; }
		public object AutoCompleteSuggest { get; set; }
		public object DefaultValue { get; set; }
		public RadEasingType DropDownAnimationEasing { get; set; }
		public bool DropDownAnimationEnabled { get; set; } = true;
		public RadItem EditorElement { get; set; }
		public object EditorManager { get; set; }
		public bool Focusable { get; set; } = true;
		public bool FormattingEnabled { get; set; }
		public object MaxValue { get; set; }
		public object MinValue { get; set; }
		public object NullValue { get; set; }
		public int OwnerOffset { get; set; }
		public bool ShowImageInEditorArea { get; set; }
		public SortStyle SortStyle { get; set; }

		public void BeginInit() {
		}

		public void EndInit() {
		}

		internal override object GetEditorValue() {
			return SelectedValue;
		}

		/// <summary>Selects the first item holding the value; null changes nothing.</summary>
		internal override void SetEditorValue(object value) {
			if (value == null)
				return;
			RadListDataItem item = items.FirstOrDefault(i => Equals(i.Value, value));
			if (item != null)
				Select(item);
		}

		void Select(RadListDataItem item) {
			selected = item;
			ShowSelection();
			UpdateIndex();
		}

		void UpdateIndex() {
			int index = selected == null ? -1 : items.IndexOf(selected);
			if (index == selectedIndex)
				return;
			selectedIndex = index;
			SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(index));
		}

		void ShowSelection() {
			syncing = true;
			try {
				int visible = selected == null ? -1 : shown.IndexOf(selected);
				if (combo.SelectedIndex != visible)
					combo.SelectedIndex = visible;
				if (selected == null && combo.DropDownStyle == ComboBoxStyle.DropDownList)
					combo.Text = "";
			} finally {
				syncing = false;
			}
			base.Text = combo.Text;
		}

		/// <summary>Rebuilds the shown entries and keeps the selected item selected, if still present.</summary>
		void IListDataOwner.OnItemsChanged() {
			Rebuild();
		}

		void Rebuild() {
			shown = items.Where(i => filter == null || filter(i)).ToList();
			syncing = true;
			try {
				combo.BeginUpdate();
				combo.Items.Clear();
				combo.Items.AddRange(shown.Cast<object>().ToArray());
				combo.EndUpdate();
			} finally {
				syncing = false;
			}
			if (selected != null && (selected.Owner != items || !shown.Contains(selected)))
				selected = null;
			ShowSelection();
			UpdateIndex();
		}

		void OnComboSelectedIndexChanged(object sender, EventArgs e) {
			if (syncing)
				return;
			int visible = combo.SelectedIndex;
			RadListDataItem item = visible >= 0 && visible < shown.Count ? shown[visible] : null;
			if (item != null && !item.Enabled) {
				ShowSelection();
				return;
			}
			selected = item;
			UpdateIndex();
		}

		void OnDrawItem(object sender, DrawItemEventArgs e) {
			if (e.Index < 0 || e.Index >= shown.Count) {
				e.DrawBackground();
				return;
			}
			RadListDataItem item = shown[e.Index];
			bool highlight = item.Enabled && (e.State & DrawItemState.Selected) != 0;
			using (SolidBrush b = new SolidBrush(highlight ? SystemColors.Highlight : combo.BackColor))
				e.Graphics.FillRectangle(b, e.Bounds);
			Color fore = !item.Enabled || !combo.Enabled ? SystemColors.GrayText : highlight ? SystemColors.HighlightText : combo.ForeColor;
			TextRenderer.DrawText(e.Graphics, item.Text, e.Font ?? combo.Font, e.Bounds, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
		}
	}

	/// <summary>A drop-down list control: the control form of RadDropDownListElement.</summary>
	public class RadDropDownList : RadHostedControl
	{
		protected override Size DefaultSize => new Size(125, 20);

		readonly RadDropDownListElement element;

		public event PositionChangedEventHandler SelectedIndexChanged;

		public RadDropDownList() : this(new RadDropDownListElement()) {
		}

		RadDropDownList(RadDropDownListElement element) : base(element.ComboBox) {
			this.element = element;
			RootElement.Children.Add(element);
			element.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
			element.ComboBox.TextChanged += (s, e) => OnTextChanged(e);
		}

		public RadDropDownListElement DropDownListElement => element;

		public RadListDataItemCollection Items => element.Items;

		public RadDropDownStyle DropDownStyle { get => element.DropDownStyle; set => element.DropDownStyle = value; }

		public int SelectedIndex { get => element.SelectedIndex; set => element.SelectedIndex = value; }

		public override string Text {
			get => element?.Text ?? "";
			set {
				if (element != null)
					element.Text = value;
			}
		}

		public int DefaultItemsCountInDropDown { get => element.MaxDropDownItems; set => element.MaxDropDownItems = value; }

		public bool DropDownAnimationEnabled { get => element.DropDownAnimationEnabled; set => element.DropDownAnimationEnabled = value; }
	}
}
