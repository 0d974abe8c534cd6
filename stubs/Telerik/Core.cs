// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Telerik.WinControls.Enumerations
{
	public enum ToggleState { Off, On, Indeterminate }

	public enum SortStyle { None, Ascending, Descending }
}

namespace Telerik.WinControls
{
	public delegate TResult Function<T, TResult>(T arg);

	public enum ElementVisibility { Visible, Hidden, Collapsed }

	public enum DisplayStyle { None, Text, Image, ImageAndText }

	public enum GradientStyles { Solid, Linear }

	public enum RadAutoSizeMode { Auto, WrapAroundChildren, FitToAvailableSize }

	public enum RadEasingType { Linear, InQuad }

	public enum RadFitToSizeMode { FitToParentContent, FitToParentPadding, FitToParentBounds }

	public enum SepOrientation { Horizontal, Vertical }

	[Flags]
	public enum ValueResetFlags { None = 0, Local = 1, All = 0xFF }

	/// <summary>Key of a value in an element's property bag.</summary>
	public class RadProperty
	{
		public RadProperty(string name, Type propertyType, Type ownerType, object defaultValue) {
			Name = name;
			PropertyType = propertyType;
			OwnerType = ownerType;
			DefaultValue = defaultValue;
		}

		public string Name { get; }
		public Type PropertyType { get; }
		public Type OwnerType { get; }
		public object DefaultValue { get; }

		public static RadProperty Register(string name, Type propertyType, Type ownerType, object defaultValue) {
			return new RadProperty(name, propertyType, ownerType, defaultValue);
		}

		public override string ToString() {
			return Name;
		}
	}

	/// <summary>Property bag with change notification: the root of every element.</summary>
	public class RadObject : INotifyPropertyChanged
	{
		readonly Dictionary<RadProperty, object> values = new Dictionary<RadProperty, object>();

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual object GetValue(RadProperty property) {
			return values.TryGetValue(property, out object v) ? v : property.DefaultValue;
		}

		public virtual void SetValue(RadProperty property, object value) {
			if (values.TryGetValue(property, out object old) && Equals(old, value))
				return;
			values[property] = value;
			OnPropertyChanged(property.Name);
		}

		public void ResetValue(RadProperty property) {
			ResetValue(property, ValueResetFlags.Local);
		}

		public virtual void ResetValue(RadProperty property, ValueResetFlags flags) {
			if (flags != ValueResetFlags.None && values.Remove(property))
				OnPropertyChanged(property.Name);
		}

		protected T GetValue<T>(RadProperty property) {
			object v = GetValue(property);
			return v == null ? default(T) : (T)v;
		}

		protected void SetField<T>(ref T field, T value, string name) {
			if (EqualityComparer<T>.Default.Equals(field, value))
				return;
			field = value;
			OnPropertyChanged(name);
		}

		protected virtual void OnPropertyChanged(string propertyName) {
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}

	/// <summary>Child elements of an element; adding sets the child's Parent.</summary>
	public class RadElementCollection : Collection<RadElement>
	{
		readonly RadElement owner;

		public RadElementCollection(RadElement owner) {
			this.owner = owner;
		}

		public RadElement Owner => owner;

		public void AddRange(params RadElement[] elements) {
			foreach (RadElement e in elements)
				Add(e);
		}

		protected override void InsertItem(int index, RadElement item) {
			base.InsertItem(index, item);
			item.SetParent(owner);
			owner.NotifyChildrenChanged();
		}

		protected override void SetItem(int index, RadElement item) {
			this[index].SetParent(null);
			base.SetItem(index, item);
			item.SetParent(owner);
			owner.NotifyChildrenChanged();
		}

		protected override void RemoveItem(int index) {
			this[index].SetParent(null);
			base.RemoveItem(index);
			owner.NotifyChildrenChanged();
		}

		protected override void ClearItems() {
			foreach (RadElement e in this)
				e.SetParent(null);
			base.ClearItems();
			owner.NotifyChildrenChanged();
		}
	}

	/// <summary>
	/// A node of a control's element tree. Renderers read Enabled, Visibility and the other
	/// properties and listen to PropertyChanged; Bounds is relative to the parent element.
	/// </summary>
	public class RadElement : RadObject
	{
		bool enabled = true;
		ElementVisibility visibility = ElementVisibility.Visible;
		RadElementCollection children;
		RadElement parent;
		ComponentThemableElementTree tree;
		Rectangle bounds;
		Size minSize, maxSize;
		Padding padding, margin;
		bool autoSize = true;
		bool stretchHorizontally = true, stretchVertically = true;
		string name = "";

		public event EventHandler Click;
		public event EventHandler DoubleClick;
		public event MouseEventHandler MouseDown;
		public event MouseEventHandler MouseUp;

		public virtual string Name { get => name; set => SetField(ref name, value ?? "", nameof(Name)); }

		public object Tag { get; set; }

		public virtual bool Enabled { get => enabled; set => SetField(ref enabled, value, nameof(Enabled)); }

		/// <summary>True when this element and every ancestor are enabled.</summary>
		public bool IsEnabledInTree {
			get {
				for (RadElement e = this; e != null; e = e.Parent)
					if (!e.Enabled)
						return false;
				return true;
			}
		}

		public virtual ElementVisibility Visibility { get => visibility; set => SetField(ref visibility, value, nameof(Visibility)); }

		public RadElementCollection Children => children ?? (children = new RadElementCollection(this));

		public RadElement Parent => parent;

		public ComponentThemableElementTree ElementTree {
			get {
				for (RadElement e = this; e != null; e = e.Parent)
					if (e.tree != null)
						return e.tree;
				return null;
			}
		}

		internal void SetElementTree(ComponentThemableElementTree t) {
			tree = t;
		}

		protected internal virtual void SetParent(RadElement newParent) {
			parent = newParent;
		}

		internal void NotifyChildrenChanged() {
			OnChildrenChanged();
		}

		protected virtual void OnChildrenChanged() {
			Invalidate();
		}

		public RadElement GetChildAt(int index) {
			return index >= 0 && index < Children.Count ? Children[index] : null;
		}

		public virtual Rectangle Bounds { get => bounds; set => SetField(ref bounds, value, nameof(Bounds)); }

		public Size Size { get => bounds.Size; set => Bounds = new Rectangle(bounds.Location, value); }

		/// <summary>Bounds in the hosting control's client coordinates.</summary>
		public Rectangle ControlBoundingRectangle {
			get {
				Rectangle r = Bounds;
				for (RadElement e = Parent; e != null; e = e.Parent)
					r.Offset(e.Bounds.Location);
				return r;
			}
		}

		public Size MinSize { get => minSize; set => SetField(ref minSize, value, nameof(MinSize)); }
		public Size MaxSize { get => maxSize; set => SetField(ref maxSize, value, nameof(MaxSize)); }
		public virtual Padding Padding { get => padding; set => SetField(ref padding, value, nameof(Padding)); }
		public Padding Margin { get => margin; set => SetField(ref margin, value, nameof(Margin)); }
		public virtual bool AutoSize { get => autoSize; set => SetField(ref autoSize, value, nameof(AutoSize)); }
		public bool StretchHorizontally { get => stretchHorizontally; set => SetField(ref stretchHorizontally, value, nameof(StretchHorizontally)); }
		public bool StretchVertically { get => stretchVertically; set => SetField(ref stretchVertically, value, nameof(StretchVertically)); }

		/// <summary>Repaints the hosting control, if any.</summary>
		public void Invalidate() {
			ElementTree?.Control?.Invalidate();
		}

		protected override void OnPropertyChanged(string propertyName) {
			base.OnPropertyChanged(propertyName);
			Invalidate();
		}

		protected virtual void OnClick(EventArgs e) {
			Click?.Invoke(this, e);
		}

		protected virtual void OnDoubleClick(EventArgs e) {
			DoubleClick?.Invoke(this, e);
		}

		protected virtual void OnMouseDown(MouseEventArgs e) {
			MouseDown?.Invoke(this, e);
		}

		protected virtual void OnMouseUp(MouseEventArgs e) {
			MouseUp?.Invoke(this, e);
		}

		/// <summary>Used by renderers to forward a click from what they render.</summary>
		internal void RaiseClick(EventArgs e) {
			OnClick(e);
		}

		internal void RaiseDoubleClick(EventArgs e) {
			OnDoubleClick(e);
		}

		internal void RaiseMouseDown(MouseEventArgs e) {
			OnMouseDown(e);
		}

		internal void RaiseMouseUp(MouseEventArgs e) {
			OnMouseUp(e);
		}

		/// <summary>Deepest visible element under a point given in control coordinates.</summary>
		public virtual RadElement HitTest(Point controlPoint) {
			if (Visibility != ElementVisibility.Visible)
				return null;
			for (int i = Children.Count - 1; i >= 0; i--) {
				RadElement hit = Children[i].HitTest(controlPoint);
				if (hit != null)
					return hit;
			}
			return ControlBoundingRectangle.Contains(controlPoint) ? this : null;
		}
	}

	/// <summary>An element with colours and font, stored in the property bag.</summary>
	public class VisualElement : RadElement
	{
		public static readonly RadProperty BackColorProperty = RadProperty.Register("BackColor", typeof(Color), typeof(VisualElement), Color.Empty);
		public static readonly RadProperty ForeColorProperty = RadProperty.Register("ForeColor", typeof(Color), typeof(VisualElement), Color.Empty);
		public static readonly RadProperty FontProperty = RadProperty.Register("Font", typeof(Font), typeof(VisualElement), null);
		public static readonly RadProperty SmoothingModeProperty = RadProperty.Register("SmoothingMode", typeof(SmoothingMode), typeof(VisualElement), SmoothingMode.Default);

		public virtual Color BackColor { get => GetValue<Color>(BackColorProperty); set => SetValue(BackColorProperty, value); }
		public virtual Color ForeColor { get => GetValue<Color>(ForeColorProperty); set => SetValue(ForeColorProperty, value); }
		public virtual Font Font { get => GetValue<Font>(FontProperty); set => SetValue(FontProperty, value); }
		public SmoothingMode SmoothingMode { get => GetValue<SmoothingMode>(SmoothingModeProperty); set => SetValue(SmoothingModeProperty, value); }
	}

	/// <summary>The element of a control's tree that all others hang from.</summary>
	public class RootRadElement : VisualElement
	{
		bool applyShapeToControl;
		RadAutoSizeMode autoSizeMode = RadAutoSizeMode.WrapAroundChildren;

		public RootRadElement() {
		}

		public RootRadElement(ComponentThemableElementTree tree) {
			SetElementTree(tree);
		}

		public bool ApplyShapeToControl { get => applyShapeToControl; set => SetField(ref applyShapeToControl, value, nameof(ApplyShapeToControl)); }
		public RadAutoSizeMode AutoSizeMode { get => autoSizeMode; set => SetField(ref autoSizeMode, value, nameof(AutoSizeMode)); }

		public override Rectangle Bounds {
			get {
				Control c = ElementTree?.Control;
				return c != null ? new Rectangle(Point.Empty, c.ClientSize) : base.Bounds;
			}
			set => base.Bounds = value;
		}
	}

	/// <summary>Links a control to its element tree and hit-tests it.</summary>
	public class ComponentThemableElementTree
	{
		readonly Control control;
		RootRadElement root;

		public ComponentThemableElementTree(Control control) {
			this.control = control;
		}

		public Control Control => control;

		public RootRadElement RootElement => root ?? (root = new RootRadElement(this));

		public RadElement GetElementAtPoint(Point point) {
			if (control is RadControl rc)
				return rc.GetElementAtPointCore(point);
			RadElement hit = RootElement.HitTest(point);
			return hit == RootElement ? null : hit;
		}

		public T GetElementAtPoint<T>(Point point) where T : RadElement {
			RadElement e = GetElementAtPoint(point);
			while (e != null && !(e is T))
				e = e.Parent;
			return (T)e;
		}
	}

	/// <summary>An element with text, image and click; what menus, ribbons and strips hold.</summary>
	public class RadItem : VisualElement
	{
		string text = "";
		string toolTipText = "";
		string accessibleName, accessibleDescription;
		bool useMnemonic = true;
		Image image;
		ContentAlignment textAlignment = ContentAlignment.MiddleLeft;
		ContentAlignment imageAlignment = ContentAlignment.MiddleLeft;
		DisplayStyle displayStyle = DisplayStyle.ImageAndText;
		TextImageRelation textImageRelation = TextImageRelation.Overlay;
		bool textWrap;

		public event EventHandler TextChanged;

		public virtual string Text {
			get => text;
			set {
				if (text == (value ?? ""))
					return;
				text = value ?? "";
				OnPropertyChanged(nameof(Text));
				OnTextChanged(EventArgs.Empty);
			}
		}

		protected virtual void OnTextChanged(EventArgs e) {
			TextChanged?.Invoke(this, e);
		}

		public virtual string ToolTipText { get => toolTipText; set => SetField(ref toolTipText, value ?? "", nameof(ToolTipText)); }
		public string AccessibleName { get => accessibleName; set => SetField(ref accessibleName, value, nameof(AccessibleName)); }
		public string AccessibleDescription { get => accessibleDescription; set => SetField(ref accessibleDescription, value, nameof(AccessibleDescription)); }
		public bool UseMnemonic { get => useMnemonic; set => SetField(ref useMnemonic, value, nameof(UseMnemonic)); }
		public virtual Image Image { get => image; set => SetField(ref image, value, nameof(Image)); }
		public ContentAlignment TextAlignment { get => textAlignment; set => SetField(ref textAlignment, value, nameof(TextAlignment)); }
		public ContentAlignment ImageAlignment { get => imageAlignment; set => SetField(ref imageAlignment, value, nameof(ImageAlignment)); }
		public DisplayStyle DisplayStyle { get => displayStyle; set => SetField(ref displayStyle, value, nameof(DisplayStyle)); }
		public TextImageRelation TextImageRelation { get => textImageRelation; set => SetField(ref textImageRelation, value, nameof(TextImageRelation)); }
		public bool TextWrap { get => textWrap; set => SetField(ref textWrap, value, nameof(TextWrap)); }

		/// <summary>
		/// A WinForms control that shows this item when it sits in a ribbon group or strip;
		/// null lets the host render the item itself.
		/// </summary>
		protected internal virtual Control CreateHostedControl() {
			return null;
		}

		/// <summary>Raises Click when the item and its ancestors are enabled.</summary>
		public virtual void PerformClick() {
			if (IsEnabledInTree)
				OnClick(EventArgs.Empty);
		}

		public override string ToString() {
			return Text;
		}
	}

	/// <summary>A list of items; renderers listen to ItemsChanged.</summary>
	public class RadItemCollection : Collection<RadItem>
	{
		public event EventHandler ItemsChanged;

		public void AddRange(params RadItem[] items) {
			foreach (RadItem i in items)
				Add(i);
		}

		public void AddRange(IEnumerable<RadItem> items) {
			foreach (RadItem i in items)
				Add(i);
		}

		protected virtual void OnItemsChanged() {
			ItemsChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void InsertItem(int index, RadItem item) {
			base.InsertItem(index, item);
			OnItemsChanged();
		}

		protected override void SetItem(int index, RadItem item) {
			base.SetItem(index, item);
			OnItemsChanged();
		}

		protected override void RemoveItem(int index) {
			base.RemoveItem(index);
			OnItemsChanged();
		}

		protected override void ClearItems() {
			base.ClearItems();
			OnItemsChanged();
		}
	}

	/// <summary>Items owned by an element: each item's Parent is the owner.</summary>
	public class RadItemOwnerCollection : RadItemCollection
	{
		public RadItemOwnerCollection() {
		}

		public RadItemOwnerCollection(RadElement owner) {
			Owner = owner;
		}

		public RadElement Owner { get; set; }

		public RadItem this[string name] {
			get {
				foreach (RadItem i in this)
					if (i.Name == name)
						return i;
				return null;
			}
		}

		protected override void InsertItem(int index, RadItem item) {
			if (Owner != null)
				item.SetParent(Owner);
			base.InsertItem(index, item);
		}

		protected override void SetItem(int index, RadItem item) {
			if (Owner != null) {
				if (this[index].Parent == Owner)
					this[index].SetParent(null);
				item.SetParent(Owner);
			}
			base.SetItem(index, item);
		}

		protected override void RemoveItem(int index) {
			if (Owner != null && this[index].Parent == Owner)
				this[index].SetParent(null);
			base.RemoveItem(index);
		}

		protected override void ClearItems() {
			if (Owner != null)
				foreach (RadItem i in this)
					if (i.Parent == Owner)
						i.SetParent(null);
			base.ClearItems();
		}
	}

	/// <summary>Base of the Rad controls: a WinForms control hosting an element tree.</summary>
	public class RadControl : ScrollableControl, ISupportInitialize
	{
		readonly ComponentThemableElementTree elementTree;
		string themeName = "";
		int initCount;

		public RadControl() {
			elementTree = new ComponentThemableElementTree(this);
		}

		public static bool EnableSvgImages { get; set; }

		public virtual string ThemeName { get => themeName; set => themeName = value ?? ""; }

		public RootRadElement RootElement => elementTree.RootElement;

		public ComponentThemableElementTree ElementTree => elementTree;

		public RadElement GetChildAt(int index) {
			return RootElement.GetChildAt(index);
		}

		protected bool IsInitializing => initCount > 0;

		public virtual void BeginInit() {
			initCount++;
		}

		public virtual void EndInit() {
			if (initCount > 0)
				initCount--;
			if (initCount == 0)
				OnEndInit();
		}

		protected virtual void OnEndInit() {
		}

		/// <summary>Element under a point in client coordinates; controls that draw rows or items override it.</summary>
		protected internal virtual RadElement GetElementAtPointCore(Point point) {
			RadElement hit = RootElement.HitTest(point);
			return hit == RootElement ? null : hit;
		}
	}
}

namespace Telerik.WinControls.Primitives
{
	public class TextPrimitive : VisualElement
	{
		string text = "";
		bool useMnemonic = true;

		public string Text { get => text; set => SetField(ref text, value ?? "", nameof(Text)); }
		public bool UseMnemonic { get => useMnemonic; set => SetField(ref useMnemonic, value, nameof(UseMnemonic)); }
	}

	public class LinePrimitive : VisualElement
	{
		RadFitToSizeMode fitToSizeMode;
		SepOrientation orientation;
		int sweepAngle;

		public RadFitToSizeMode FitToSizeMode { get => fitToSizeMode; set => SetField(ref fitToSizeMode, value, nameof(FitToSizeMode)); }
		public SepOrientation SeparatorOrientation { get => orientation; set => SetField(ref orientation, value, nameof(SeparatorOrientation)); }
		public int SweepAngle { get => sweepAngle; set => SetField(ref sweepAngle, value, nameof(SweepAngle)); }
	}
}

namespace Telerik.WinControls.UI
{
	/// <summary>An item that draws its own fill, border and text.</summary>
	public class LightVisualElement : RadItem
	{
		public static readonly RadProperty DrawFillProperty = RadProperty.Register("DrawFill", typeof(bool), typeof(LightVisualElement), false);
		public static readonly RadProperty GradientStyleProperty = RadProperty.Register("GradientStyle", typeof(GradientStyles), typeof(LightVisualElement), GradientStyles.Linear);
		public static readonly RadProperty BorderColorProperty = RadProperty.Register("BorderColor", typeof(Color), typeof(LightVisualElement), Color.Empty);

		ContentAlignment alignment = ContentAlignment.MiddleLeft;

		public bool DrawFill { get => GetValue<bool>(DrawFillProperty); set => SetValue(DrawFillProperty, value); }
		public GradientStyles GradientStyle { get => GetValue<GradientStyles>(GradientStyleProperty); set => SetValue(GradientStyleProperty, value); }
		public Color BorderColor { get => GetValue<Color>(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
		public ContentAlignment Alignment { get => alignment; set => SetField(ref alignment, value, nameof(Alignment)); }
	}

	/// <summary>Lays out its children in a row or column.</summary>
	public class StackLayoutElement : LightVisualElement
	{
		Orientation orientation = Orientation.Vertical;

		public Orientation Orientation { get => orientation; set => SetField(ref orientation, value, nameof(Orientation)); }
	}
}
