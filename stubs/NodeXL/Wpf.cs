// Stand-in for the few WPF types the graph library's control exposes (Mono has no WPF): written from this
// repository's calls. They are plain classes; the host draws its child with System.Drawing.
using System.Drawing;

namespace System.Windows
{
	/// <summary>
	/// An element an ElementHost shows. The host calls the drawing and mouse hooks; the element asks
	/// the host for a repaint through InvalidateVisual.
	/// </summary>
	public class UIElement
	{
		internal Forms.Integration.ElementHost Host;

		public void InvalidateVisual()
		{
			Host?.Invalidate();
		}

		protected internal virtual void OnRender(Graphics graphics)
		{
		}

		protected internal virtual void OnHostMouseDown(Forms.MouseEventArgs e)
		{
		}

		protected internal virtual void OnHostMouseMove(Forms.MouseEventArgs e)
		{
		}
	}

	/// <summary>An element whose size is its host's client size.</summary>
	public class FrameworkElement : UIElement
	{
		public double ActualWidth => Host == null ? 0d : Host.ClientSize.Width;

		public double ActualHeight => Host == null ? 0d : Host.ClientSize.Height;
	}

	public static class Clipboard
	{
		public static void SetText(string text)
		{
			Forms.Clipboard.SetText(text);
		}
	}
}

namespace System.Windows.Media
{
	public struct Color
	{
		public byte A { get; set; }

		public byte R { get; set; }

		public byte G { get; set; }

		public byte B { get; set; }

		public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };
	}

	public static class Colors
	{
		public static Color Black => Color.FromArgb(255, 0, 0, 0);
	}

	/// <summary>A font face by family name; a name no installed family has falls back to the default font.</summary>
	public class Typeface
	{
		public Typeface(string familyName)
		{
			FamilyName = familyName;
		}

		internal string FamilyName { get; }
	}
}

namespace System.Windows.Forms.Integration
{
	/// <summary>
	/// A WinForms control that shows a stand-in WPF element: it paints the child through its drawing
	/// hook, forwards mouse input to it and shows the tooltips the child asks for.
	/// </summary>
	public class ElementHost : Control
	{
		private UIElement child;
		private readonly ToolTip toolTip = new ToolTip();
		private string toolTipText = string.Empty;

		public ElementHost()
		{
			DoubleBuffered = true;
			BackColor = Color.White;
			ResizeRedraw = true;
		}

		[System.ComponentModel.DefaultValue(null)]
		public UIElement Child
		{
			get => child;
			set
			{
				if (child != null)
				{
					child.Host = null;
				}
				child = value;
				if (child != null)
				{
					child.Host = this;
				}
				Invalidate();
			}
		}

		internal void SetToolTipText(string text)
		{
			text = text ?? string.Empty;
			if (text != toolTipText)
			{
				toolTipText = text;
				toolTip.SetToolTip(this, text);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			child?.OnRender(e.Graphics);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			child?.OnHostMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			child?.OnHostMouseMove(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				toolTip.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
