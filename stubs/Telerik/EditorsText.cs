// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
	public enum MaskType { None, Standard, Numeric }

	/// <summary>The text part of an editor; its TextAlign reaches the hosted text box.</summary>
	public class RadMaskedEditBoxElement : LightVisualElement
	{
		readonly Func<HorizontalAlignment> get;
		readonly Action<HorizontalAlignment> set;

		internal RadMaskedEditBoxElement(Func<HorizontalAlignment> get, Action<HorizontalAlignment> set) {
			this.get = get;
			this.set = set;
		}

		public HorizontalAlignment TextAlign {
			get => get();
			set {
				set(value);
				OnPropertyChanged(nameof(TextAlign));
			}
		}
	}

	/// <summary>A hosted WinForms TextBox: Text, TextChanged and ReadOnly are the text box's own.</summary>
	public class RadTextBoxBase : RadHostedControl
	{
		protected override Size DefaultSize => new Size(100, 20);

		readonly TextBox textBox;

		internal RadTextBoxBase(TextBox textBox) : base(textBox) {
			this.textBox = textBox;
			textBox.TextChanged += (s, e) => OnTextChanged(e);
		}

		internal TextBox TextBox => textBox;

		public override string Text {
			get => textBox?.Text ?? "";
			set {
				if (textBox != null)
					textBox.Text = value;
			}
		}

		public bool ReadOnly { get => textBox.ReadOnly; set => textBox.ReadOnly = value; }

		public HorizontalAlignment TextAlign { get => textBox.TextAlign; set => textBox.TextAlign = value; }
	}

	public class RadTextBox : RadTextBoxBase
	{
		public RadTextBox() : base(new TextBox()) {
		}

		public bool Multiline { get => TextBox.Multiline; set => TextBox.Multiline = value; }
		public bool AcceptsReturn { get => TextBox.AcceptsReturn; set => TextBox.AcceptsReturn = value; }
		public ScrollBars ScrollBars { get => TextBox.ScrollBars; set => TextBox.ScrollBars = value; }
		public bool WordWrap { get => TextBox.WordWrap; set => TextBox.WordWrap = value; }
		public char PasswordChar { get => TextBox.PasswordChar; set => TextBox.PasswordChar = value; }
		public bool UseSystemPasswordChar { get => TextBox.UseSystemPasswordChar; set => TextBox.UseSystemPasswordChar = value; }
		public string[] Lines { get => TextBox.Lines; set => TextBox.Lines = value; }
		public int SelectionStart { get => TextBox.SelectionStart; set => TextBox.SelectionStart = value; }
		public int TextLength => TextBox.TextLength;

		/// <summary>Text shown while the box is empty (kept only).</summary>
		public string NullText { get; set; }
		public bool ShowNullText { get; set; }
		public bool ShowClearButton { get; set; }

		/// <summary>Replaces the selection with the given text.</summary>
		public void Paste(string text) {
			TextBox.SelectedText = text ?? "";
		}
	}

	/// <summary>
	/// A text box for masked input. With MaskType.Numeric only number characters can be typed and
	/// Value is the text as typed.
	/// </summary>
	public class RadMaskedEditBox : RadTextBoxBase
	{
		MaskType maskType;

		public RadMaskedEditBox() : base(new TextBox()) {
			TextBox.KeyPress += OnMaskKeyPress;
		}

		public string Mask { get; set; } = "";

		public MaskType MaskType { get => maskType; set => maskType = value; }

		public object Value => Text;

		void OnMaskKeyPress(object sender, KeyPressEventArgs e) {
			if (maskType != MaskType.Numeric || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
				return;
			NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
			string s = e.KeyChar.ToString();
			if (s == "-" || s == "+" || s == "." || s == "," || s == nf.NumberDecimalSeparator || s == nf.NumberGroupSeparator || s == nf.NegativeSign)
				return;
			e.Handled = true;
		}
	}

	/// <summary>A plain hosted text box.</summary>
	public class RadTextBoxControl : RadHostedControl
	{
		protected override Size DefaultSize => new Size(125, 20);

		readonly TextBox textBox;

		public RadTextBoxControl() : this(new TextBox()) {
		}

		internal RadTextBoxControl(TextBox textBox) : base(textBox) {
			this.textBox = textBox;
			textBox.TextChanged += (s, e) => OnTextChanged(e);
		}

		internal TextBox TextBox => textBox;

		public override string Text {
			get => textBox?.Text ?? "";
			set {
				if (textBox != null)
					textBox.Text = value;
			}
		}

		public bool IsReadOnly { get => textBox.ReadOnly; set => textBox.ReadOnly = value; }

		/// <summary>Text shown while the box is empty (kept only).</summary>
		public string NullText { get; set; }

		public void Clear() {
			textBox.Clear();
		}
	}

	public class RadTokenizedTextItem
	{
		internal RadTokenizedTextItem(string text) {
			Text = text;
		}

		public string Text { get; }

		public override string ToString() {
			return Text;
		}
	}

	public class RadTokenizedTextItemCollection : ReadOnlyCollection<RadTokenizedTextItem>
	{
		internal RadTokenizedTextItemCollection() : base(new List<RadTokenizedTextItem>()) {
		}

		public event NotifyCollectionChangedEventHandler CollectionChanged;

		/// <summary>Replaces the tokens; raises CollectionChanged when the texts differ.</summary>
		internal void SetTokens(IList<string> texts) {
			if (Items.Select(i => i.Text).SequenceEqual(texts))
				return;
			List<RadTokenizedTextItem> added = new List<RadTokenizedTextItem>();
			List<RadTokenizedTextItem> old = Items.ToList();
			Items.Clear();
			foreach (string t in texts) {
				RadTokenizedTextItem item = old.FirstOrDefault(o => o.Text == t);
				if (item == null)
					added.Add(item = new RadTokenizedTextItem(t));
				else
					old.Remove(item);
				Items.Add(item);
			}
			CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(added.Count == 0 ? null : added));
		}
	}

	/// <summary>
	/// A text box whose text is split into tokens at ';'. A part becomes a token (an entry of
	/// Items) once a ';' follows it; leaving the box closes the last part. Typing suggests the
	/// entries of AutoCompleteDataSource.
	/// </summary>
	public class RadAutoCompleteBox : RadTextBoxControl
	{
		readonly RadTokenizedTextItemCollection items = new RadTokenizedTextItemCollection();
		object dataSource;

		public RadAutoCompleteBox() {
			TextBox.TextChanged += (s, e) => Tokenize();
			TextBox.Leave += (s, e) => {
				string t = TextBox.Text;
				int last = t.LastIndexOf(';');
				if (t.Substring(last + 1).Trim().Length != 0)
					TextBox.AppendText("; ");
			};
		}

		public RadTokenizedTextItemCollection Items => items;

		public object AutoCompleteDataSource {
			get => dataSource;
			set {
				dataSource = value;
				AutoCompleteStringCollection source = new AutoCompleteStringCollection();
				if (value is IEnumerable e && !(value is string))
					foreach (object o in e)
						if (o != null)
							source.Add(o.ToString());
				TextBox.AutoCompleteCustomSource = source;
				TextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
				TextBox.AutoCompleteMode = source.Count == 0 ? AutoCompleteMode.None : AutoCompleteMode.SuggestAppend;
			}
		}

		void Tokenize() {
			string[] parts = TextBox.Text.Split(';');
			List<string> tokens = new List<string>();
			for (int i = 0; i < parts.Length - 1; i++) {
				string p = parts[i].Trim();
				if (p.Length != 0)
					tokens.Add(p);
			}
			items.SetTokens(tokens);
		}
	}
}
