// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
	/// <summary>
	/// A Rad control that shows one WinForms control filling its client area and forwards that
	/// control's keyboard, mouse and focus events as its own.
	/// </summary>
	public abstract class RadHostedControl : RadControl
	{
		readonly Control hosted;

		internal RadHostedControl(Control hosted) {
			this.hosted = hosted;
			hosted.Dock = DockStyle.Fill;
			Controls.Add(hosted);
			// Tabbing goes straight to the hosted control; Focus() on this control hands focus on.
			base.TabStop = false;
			hosted.KeyDown += (s, e) => OnKeyDown(e);
			hosted.KeyUp += (s, e) => OnKeyUp(e);
			hosted.KeyPress += (s, e) => OnKeyPress(e);
			hosted.Click += (s, e) => OnHostedClick(e);
			hosted.DoubleClick += (s, e) => OnDoubleClick(e);
			hosted.MouseDown += (s, e) => OnMouseDown(ToOwner(e));
			hosted.MouseUp += (s, e) => OnMouseUp(ToOwner(e));
			hosted.MouseMove += (s, e) => OnMouseMove(ToOwner(e));
			hosted.MouseClick += (s, e) => OnMouseClick(ToOwner(e));
			hosted.MouseDoubleClick += (s, e) => OnMouseDoubleClick(ToOwner(e));
			hosted.MouseEnter += (s, e) => OnMouseEnter(e);
			hosted.MouseLeave += (s, e) => OnMouseLeave(e);
		}

		internal Control HostedControl => hosted;

		public new bool TabStop { get => hosted.TabStop; set => hosted.TabStop = value; }

		internal virtual void OnHostedClick(EventArgs e) {
			OnClick(e);
		}

		/// <summary>Converts a point in the hosted control's client area to this control's.</summary>
		internal Point HostedToOwner(Point p) {
			if (IsHandleCreated && hosted.IsHandleCreated)
				return PointToClient(hosted.PointToScreen(p));
			return new Point(p.X + hosted.Left, p.Y + hosted.Top);
		}

		internal Point OwnerToHosted(Point p) {
			if (IsHandleCreated && hosted.IsHandleCreated)
				return hosted.PointToClient(PointToScreen(p));
			return new Point(p.X - hosted.Left, p.Y - hosted.Top);
		}

		MouseEventArgs ToOwner(MouseEventArgs e) {
			Point p = HostedToOwner(e.Location);
			return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
		}

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			if (hosted.CanFocus)
				hosted.Focus();
		}
	}

	/// <summary>A text label; with AutoSize it fits its text.</summary>
	public class RadLabel : RadControl
	{
		ContentAlignment textAlignment = ContentAlignment.TopLeft;
		TextImageRelation textImageRelation = TextImageRelation.Overlay;
		Image image;
		bool useMnemonic = true;

		public RadLabel() {
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			base.TabStop = false;
			base.AutoSize = true;
		}

		public override bool AutoSize {
			get => base.AutoSize;
			set {
				base.AutoSize = value;
				FitText();
			}
		}

		public ContentAlignment TextAlignment { get => textAlignment; set { textAlignment = value; Invalidate(); } }
		public TextImageRelation TextImageRelation { get => textImageRelation; set { textImageRelation = value; Invalidate(); } }
		public Image Image { get => image; set { image = value; FitText(); Invalidate(); } }
		public bool UseMnemonic { get => useMnemonic; set { useMnemonic = value; Invalidate(); } }

		TextFormatFlags Flags() {
			TextFormatFlags f = EditorPaint.Align(textAlignment) | TextFormatFlags.WordBreak;
			if (!useMnemonic)
				f |= TextFormatFlags.NoPrefix;
			return f;
		}

		public override Size GetPreferredSize(Size proposedSize) {
			int maxWidth = MaximumSize.Width > 0 ? MaximumSize.Width : int.MaxValue;
			Size s = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, Font, new Size(maxWidth, int.MaxValue), Flags());
			if (image != null) {
				s.Width += image.Width;
				s.Height = Math.Max(s.Height, image.Height);
			}
			s.Width += Padding.Horizontal;
			s.Height += Padding.Vertical;
			if (MaximumSize.Height > 0)
				s.Height = Math.Min(s.Height, MaximumSize.Height);
			return s;
		}

		void FitText() {
			if (AutoSize && Dock == DockStyle.None)
				Size = GetPreferredSize(Size.Empty);
		}

		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			FitText();
			Invalidate();
		}

		protected override void OnFontChanged(EventArgs e) {
			base.OnFontChanged(e);
			FitText();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Rectangle r = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
			if (image != null) {
				e.Graphics.DrawImage(image, r.X, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
				r.X += image.Width;
				r.Width -= image.Width;
			}
			Color c = Enabled ? ForeColor : SystemColors.GrayText;
			TextRenderer.DrawText(e.Graphics, Text, Font, r, c, Flags());
		}
	}

	/// <summary>A container that draws a frame with its header text (the same as Text).</summary>
	public class RadGroupBox : RadControl
	{
		protected override Size DefaultSize => new Size(200, 100);

		bool useMnemonic = true;

		public RadGroupBox() {
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
			Padding = new Padding(2, 18, 2, 2);
		}

		public string HeaderText { get => Text; set => Text = value; }
		public bool UseMnemonic { get => useMnemonic; set { useMnemonic = value; Invalidate(); } }

		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			string header = Text;
			Size ts = header.Length == 0 ? Size.Empty : TextRenderer.MeasureText(header, Font);
			int top = Math.Max(ts.Height / 2, 1);
			Rectangle frame = new Rectangle(0, top, ClientSize.Width - 1, ClientSize.Height - top - 1);
			using (Pen p = new Pen(SystemColors.ControlDark))
				e.Graphics.DrawRectangle(p, frame);
			if (ts.Width > 0) {
				Rectangle tr = new Rectangle(8, 0, Math.Min(ts.Width, Math.Max(0, ClientSize.Width - 16)), ts.Height);
				using (SolidBrush b = new SolidBrush(BackColor))
					e.Graphics.FillRectangle(b, tr);
				TextFormatFlags f = TextFormatFlags.Left | TextFormatFlags.EndEllipsis | (useMnemonic ? 0 : TextFormatFlags.NoPrefix);
				TextRenderer.DrawText(e.Graphics, header, Font, tr, Enabled ? ForeColor : SystemColors.GrayText, f);
			}
		}
	}

	/// <summary>A plain container.</summary>
	public class RadPanel : RadControl
	{
		protected override Size DefaultSize => new Size(200, 100);

	}

	/// <summary>A horizontal or vertical line. Its element tree holds the LinePrimitive the designer styles.</summary>
	public class RadSeparator : RadControl
	{
		protected override Size DefaultSize => new Size(200, 4);

		Orientation orientation = Orientation.Horizontal;
		readonly LinePrimitive line = new LinePrimitive();

		public RadSeparator() {
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			base.TabStop = false;
			LightVisualElement element = new LightVisualElement();
			element.Children.Add(new LightVisualElement());
			element.Children.Add(line);
			RootElement.Children.Add(element);
		}

		public Orientation Orientation { get => orientation; set { orientation = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Color c = line.BackColor.IsEmpty ? SystemColors.ControlDark : line.BackColor;
			using (Pen dark = new Pen(SystemColors.ControlDark))
			using (Pen light = new Pen(c == SystemColors.ControlDark ? SystemColors.ControlLightLight : c)) {
				if (orientation == Orientation.Horizontal) {
					int y = ClientSize.Height / 2;
					e.Graphics.DrawLine(dark, 0, y, ClientSize.Width, y);
					e.Graphics.DrawLine(light, 0, y + 1, ClientSize.Width, y + 1);
				} else {
					int x = ClientSize.Width / 2;
					e.Graphics.DrawLine(dark, x, 0, x, ClientSize.Height);
					e.Graphics.DrawLine(light, x + 1, 0, x + 1, ClientSize.Height);
				}
			}
		}
	}

	/// <summary>An indeterminate progress bar that runs after StartWaiting.</summary>
	public class RadWaitingBar : RadHostedControl
	{
		protected override Size DefaultSize => new Size(130, 24);

		readonly ProgressBar bar;
		readonly WaitingIndicatorCollection indicators = new WaitingIndicatorCollection();

		public RadWaitingBar() : this(new ProgressBar { Style = ProgressBarStyle.Blocks, Minimum = 0, Maximum = 100, Value = 0 }) {
		}

		RadWaitingBar(ProgressBar bar) : base(bar) {
			this.bar = bar;
		}

		public WaitingIndicatorCollection WaitingIndicators => indicators;

		public void StartWaiting() {
			bar.Style = ProgressBarStyle.Marquee;
			bar.MarqueeAnimationSpeed = 30;
		}
	}

	public class WaitingBarIndicatorElement : LightVisualElement
	{
	}

	public class WaitingIndicatorCollection : Collection<WaitingBarIndicatorElement>
	{
	}

	static class EditorPaint
	{
		internal static TextFormatFlags Align(ContentAlignment a) {
			TextFormatFlags f;
			switch (a) {
				case ContentAlignment.TopLeft: f = TextFormatFlags.Top | TextFormatFlags.Left; break;
				case ContentAlignment.TopCenter: f = TextFormatFlags.Top | TextFormatFlags.HorizontalCenter; break;
				case ContentAlignment.TopRight: f = TextFormatFlags.Top | TextFormatFlags.Right; break;
				case ContentAlignment.MiddleLeft: f = TextFormatFlags.VerticalCenter | TextFormatFlags.Left; break;
				case ContentAlignment.MiddleCenter: f = TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter; break;
				case ContentAlignment.MiddleRight: f = TextFormatFlags.VerticalCenter | TextFormatFlags.Right; break;
				case ContentAlignment.BottomLeft: f = TextFormatFlags.Bottom | TextFormatFlags.Left; break;
				case ContentAlignment.BottomCenter: f = TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter; break;
				default: f = TextFormatFlags.Bottom | TextFormatFlags.Right; break;
			}
			return f;
		}
	}
}
