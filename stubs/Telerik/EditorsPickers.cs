// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	/// <summary>An editor element with an untyped Value.</summary>
	public class EditorBaseElement : LightVisualElement
	{
		object value;

		public object Value { get => GetEditorValue(); set => SetEditorValue(value); }

		internal virtual object GetEditorValue() {
			return value;
		}

		internal virtual void SetEditorValue(object newValue) {
			value = newValue;
			OnPropertyChanged(nameof(Value));
		}
	}

	public enum ClockPosition { HideClock, ClockBeforeTables, ClockAfterTables, ClockAboveTables }

	public delegate void RadPopupClosedEventHandler(object sender, RadPopupClosedEventArgs args);

	public class RadPopupClosedEventArgs : EventArgs
	{
	}

	/// <summary>A number box over a WinForms NumericUpDown; values outside the range are clamped.</summary>
	public class RadSpinEditor : RadHostedControl
	{
		protected override Size DefaultSize => new Size(100, 20);

		readonly NumericUpDown spin;

		public RadSpinEditor() : this(new NumericUpDown()) {
		}

		RadSpinEditor(NumericUpDown spin) : base(spin) {
			this.spin = spin;
		}

		public decimal Value {
			get => spin.Value;
			set => spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, value));
		}

		public decimal Minimum { get => spin.Minimum; set => spin.Minimum = value; }

		public decimal Maximum { get => spin.Maximum; set => spin.Maximum = value; }

		public HorizontalAlignment TextAlignment { get => spin.TextAlign; set => spin.TextAlign = value; }
	}

	public class RadCalendar
	{
		public DateTime FocusedDate { get; set; } = DateTime.Today;
	}

	public class RadDateTimePickerBehaviorDirector
	{
		internal RadDateTimePickerBehaviorDirector() {
		}
	}

	/// <summary>The calendar drop-down behaviour of a date picker.</summary>
	public class RadDateTimePickerCalendar : RadDateTimePickerBehaviorDirector
	{
		public RadCalendar Calendar { get; } = new RadCalendar();
	}

	public class RadDateTimePickerElement : LightVisualElement
	{
		readonly RadDateTimePickerCalendar behavior = new RadDateTimePickerCalendar();
		HorizontalAlignment textAlign;

		internal RadDateTimePickerElement() {
			TextBoxElement = new RadMaskedEditBoxElement(() => textAlign, v => textAlign = v);
		}

		/// <summary>The latest date a picker can hold.</summary>
		public static DateTime MaximumDateTime => DateTimePicker.MaximumDateTime;

		public RadMaskedEditBoxElement TextBoxElement { get; }

		public RadDateTimePickerBehaviorDirector GetCurrentBehavior() {
			return behavior;
		}
	}

	/// <summary>
	/// A date picker over a WinForms DateTimePicker. NullableValue null shows an empty box; Value
	/// keeps the last date. Values are kept within MinDate..MaxDate.
	/// </summary>
	public class RadDateTimePicker : RadHostedControl
	{
		protected override Size DefaultSize => new Size(164, 20);

		readonly DateTimePicker picker;
		readonly RadDateTimePickerElement element = new RadDateTimePickerElement();
		DateTime value = DateTime.Now;
		bool isNull, syncing;
		DateTime minDate = DateTime.MinValue;
		DateTime maxDate = DateTime.MaxValue;
		DateTimePickerFormat format = DateTimePickerFormat.Long;
		string customFormat;

		public RadDateTimePicker() : this(new DateTimePicker()) {
		}

		RadDateTimePicker(DateTimePicker picker) : base(picker) {
			this.picker = picker;
			RootElement.Children.Add(element);
			picker.ValueChanged += (s, e) => {
				if (syncing)
					return;
				value = picker.Value;
				isNull = false;
				ShowValue();
			};
			ShowValue();
		}

		public RadDateTimePickerElement DateTimePickerElement => element;

		public DateTime Value {
			get => value;
			set {
				this.value = Clamp(value);
				isNull = false;
				ShowValue();
			}
		}

		public DateTime? NullableValue {
			get => isNull ? (DateTime?)null : value;
			set {
				if (value.HasValue) {
					Value = value.Value;
				} else {
					isNull = true;
					ShowValue();
				}
			}
		}

		public DateTime MinDate {
			get => minDate;
			set {
				if (value > maxDate)
					throw new ArgumentOutOfRangeException(nameof(MinDate));
				minDate = value;
				this.value = Clamp(this.value);
				ShowValue();
			}
		}

		public DateTime MaxDate {
			get => maxDate;
			set {
				if (value < minDate)
					throw new ArgumentOutOfRangeException(nameof(MaxDate));
				maxDate = value;
				this.value = Clamp(this.value);
				ShowValue();
			}
		}

		public DateTimePickerFormat Format {
			get => format;
			set {
				format = value;
				ShowValue();
			}
		}

		public string CustomFormat {
			get => customFormat;
			set {
				customFormat = value;
				ShowValue();
			}
		}

		/// <summary>The shown text; setting it parses a date (empty clears the value).</summary>
		public override string Text {
			get => picker == null || isNull ? "" : picker.Text;
			set {
				if (picker == null)
					return;
				if (string.IsNullOrEmpty(value))
					NullableValue = null;
				else if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime d))
					Value = d;
			}
		}

		DateTime Clamp(DateTime d) {
			return d < minDate ? minDate : d > maxDate ? maxDate : d;
		}

		static DateTime Fit(DateTime d) {
			return d < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : d > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : d;
		}

		void ShowValue() {
			if (picker == null)
				return;
			syncing = true;
			try {
				picker.MinDate = DateTimePicker.MinimumDateTime;
				picker.MaxDate = DateTimePicker.MaximumDateTime;
				picker.MinDate = Fit(minDate);
				picker.MaxDate = Fit(maxDate);
				picker.Value = Fit(value);
				if (isNull) {
					picker.Format = DateTimePickerFormat.Custom;
					picker.CustomFormat = " ";
				} else {
					picker.CustomFormat = customFormat;
					picker.Format = format;
				}
			} finally {
				syncing = false;
			}
		}
	}

	public class RadTimePickerElement : EditorBaseElement
	{
		readonly RadTimePicker owner;

		public event RadPopupClosedEventHandler PopupClosed;

		internal RadTimePickerElement(RadTimePicker owner, TextBox textBox) {
			this.owner = owner;
			MaskedEditBox = new RadMaskedEditBoxElement(() => textBox.TextAlign, v => textBox.TextAlign = v);
		}

		public RadMaskedEditBoxElement MaskedEditBox { get; }

		public new DateTime? Value { get => owner.Value; set => owner.Value = value; }

		internal override object GetEditorValue() {
			return owner.Value;
		}

		internal override void SetEditorValue(object newValue) {
			owner.Value = newValue == null ? (DateTime?)null : Convert.ToDateTime(newValue, owner.Culture);
		}

		internal void RaisePopupClosed() {
			PopupClosed?.Invoke(this, new RadPopupClosedEventArgs());
		}
	}

	/// <summary>
	/// A time box: typed text is parsed with Culture when the box is left, and the arrow opens a
	/// list of times (half-hour steps). An empty box is a null Value.
	/// </summary>
	public class RadTimePicker : RadHostedControl
	{
		protected override Size DefaultSize => new Size(100, 20);

		readonly TextBox textBox;
		readonly Button arrow;
		readonly RadTimePickerElement element;
		ToolStripDropDown popup;
		ListBox times;
		DateTime? value;
		CultureInfo culture = CultureInfo.CurrentCulture;
		DateTime minValue = DateTime.MinValue, maxValue = DateTime.MaxValue;

		public event EventHandler ValueChanged;

		public RadTimePicker() : this(new TextBox()) {
		}

		RadTimePicker(TextBox textBox) : base(textBox) {
			this.textBox = textBox;
			element = new RadTimePickerElement(this, textBox);
			RootElement.Children.Add(element);
			arrow = new Button { Dock = DockStyle.Right, Width = 18, Text = "\u25BE", TabStop = false, FlatStyle = FlatStyle.System };
			arrow.Click += (s, e) => ShowPopup();
			Controls.Add(arrow);
			textBox.Leave += (s, e) => ParseText();
			textBox.KeyDown += (s, e) => {
				if (e.KeyCode == Keys.Enter)
					ParseText();
			};
		}

		public RadTimePickerElement TimePickerElement => element;

		public DateTime? Value {
			get => value;
			set {
				DateTime? v = value;
				if (v.HasValue)
					v = v.Value < minValue ? minValue : v.Value > maxValue ? maxValue : v.Value;
				bool changed = this.value != v;
				this.value = v;
				ShowText();
				if (changed)
					ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public DateTime MinValue { get => minValue; set => minValue = value; }

		public DateTime MaxValue { get => maxValue; set => maxValue = value; }

		public CultureInfo Culture {
			get => culture;
			set {
				culture = value ?? CultureInfo.CurrentCulture;
				ShowText();
			}
		}

		public ClockPosition ClockPosition { get; set; }

		public int RowHeight { get; set; }

		void ShowText() {
			textBox.Text = value.HasValue ? value.Value.ToString(culture.DateTimeFormat.ShortTimePattern, culture) : "";
		}

		DateTime BaseDate => value.HasValue ? value.Value.Date : DateTime.Today;

		void ParseText() {
			string t = textBox.Text.Trim();
			if (t.Length == 0)
				Value = null;
			else if (DateTime.TryParse(t, culture, DateTimeStyles.NoCurrentDateDefault, out DateTime d))
				Value = BaseDate + d.TimeOfDay;
			else
				ShowText();
		}

		void ShowPopup() {
			if (popup == null) {
				times = new ListBox { IntegralHeight = false, Height = 160, BorderStyle = BorderStyle.None };
				times.Click += (s, e) => {
					if (times.SelectedIndex >= 0) {
						Value = BaseDate + TimeSpan.FromMinutes(30 * times.SelectedIndex);
						popup.Close();
					}
				};
				popup = new ToolStripDropDown { Padding = Padding.Empty };
				popup.Items.Add(new ToolStripControlHost(times) { Padding = Padding.Empty, AutoSize = false, Size = new Size(Math.Max(Width, 80), 160) });
				popup.Closed += (s, e) => element.RaisePopupClosed();
			}
			times.BeginUpdate();
			times.Items.Clear();
			for (int m = 0; m < 24 * 60; m += 30)
				times.Items.Add(DateTime.MinValue.AddMinutes(m).ToString(culture.DateTimeFormat.ShortTimePattern, culture));
			times.EndUpdate();
			popup.Show(this, new Point(0, Height));
			times.Focus();
		}

		protected override void Dispose(bool disposing) {
			if (disposing)
				popup?.Dispose();
			base.Dispose(disposing);
		}
	}

	public class RadTimeSpanPickerElement : LightVisualElement
	{
		internal RadTimeSpanPickerElement(TextBox textBox) {
			MaskedEditBox = new RadMaskedEditBoxElement(() => textBox.TextAlign, v => textBox.TextAlign = v);
		}

		public RadMaskedEditBoxElement MaskedEditBox { get; }
	}

	/// <summary>A time-span box.</summary>
	public class RadTimeSpanPicker : RadHostedControl
	{
		protected override Size DefaultSize => new Size(100, 20);

		public RadTimeSpanPicker() : this(new TextBox()) {
		}

		RadTimeSpanPicker(TextBox textBox) : base(textBox) {
			TimeSpanPickerElement = new RadTimeSpanPickerElement(textBox);
			RootElement.Children.Add(TimeSpanPickerElement);
		}

		public RadTimeSpanPickerElement TimeSpanPickerElement { get; }
	}
}
