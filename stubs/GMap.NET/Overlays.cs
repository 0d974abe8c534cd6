// Stand-in for the map library (not served by any registry): written from this repository's calls.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace GMap.NET.WindowsForms
{
	public delegate void MarkerEnter(GMapMarker item);

	public delegate void MarkerLeave(GMapMarker item);

	public enum HelperLineOptions
	{
		DontShow,
	}

	public enum ScaleModes
	{
		Integer,
	}

	public enum MarkerTooltipMode
	{
		OnMouseOver,
		Always,
	}

	/// <summary>A named layer of markers; a change to its markers redraws the control that holds it.</summary>
	public class GMapOverlay
	{
		public GMapOverlay(string id)
		{
			Id = id;
			Markers = new LayerCollection<GMapMarker>(m => m.Overlay = this, () => Control);
		}

		public string Id { get; }

		public LayerCollection<GMapMarker> Markers { get; }

		public GMapControl Control { get; internal set; }
	}

	/// <summary>A list that hands each item added to attach and redraws the control after each change.</summary>
	public sealed class LayerCollection<T> : Collection<T>
	{
		readonly Action<T> attach;
		readonly Func<GMapControl> control;

		internal LayerCollection(Action<T> attach, Func<GMapControl> control)
		{
			this.attach = attach;
			this.control = control;
		}

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			attach(item);
			control()?.Invalidate();
		}

		protected override void SetItem(int index, T item)
		{
			base.SetItem(index, item);
			attach(item);
			control()?.Invalidate();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			control()?.Invalidate();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			control()?.Invalidate();
		}
	}

	/// <summary>
	/// A point on the map drawn at its position: LocalPosition is the top-left corner of its box,
	/// which is the position's pixel moved by Offset.
	/// </summary>
	public abstract class GMapMarker
	{
		PointLatLng position;

		protected GMapMarker(PointLatLng pos)
		{
			position = pos;
		}

		public PointLatLng Position
		{
			get => position;
			set
			{
				position = value;
				Overlay?.Control?.Invalidate();
			}
		}

		public GMapOverlay Overlay { get; internal set; }

		public GMapToolTip ToolTip { get; set; }

		public string ToolTipText { get; set; }

		public MarkerTooltipMode ToolTipMode { get; set; }

		public object Tag { get; set; }

		public Size Size { get; set; }

		public Point Offset { get; set; }

		public Point LocalPosition { get; set; }

		/// <summary>The pixel of Position on the control, where the tooltip is anchored.</summary>
		public Point ToolTipPosition => new Point(LocalPosition.X - Offset.X, LocalPosition.Y - Offset.Y);

		public Rectangle LocalArea => new Rectangle(LocalPosition, Size);

		public bool IsMouseOver { get; internal set; }

		public virtual void OnRender(Graphics g)
		{
		}
	}

	/// <summary>A box with the marker's ToolTipText, drawn beside the marker.</summary>
	public class GMapToolTip
	{
		public GMapToolTip(GMapMarker marker)
		{
			Marker = marker;
		}

		public GMapMarker Marker { get; }

		public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold, GraphicsUnit.Pixel);

		public Brush Foreground { get; set; } = new SolidBrush(Color.Navy);

		public Brush Fill { get; set; } = new SolidBrush(Color.FromArgb(222, Color.AliceBlue));

		public Pen Stroke { get; set; } = new Pen(Color.FromArgb(140, Color.MidnightBlue));

		public Size TextPadding { get; set; } = new Size(10, 10);

		public Point Offset { get; set; } = new Point(14, -44);

		public StringFormat Format { get; } = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

		public virtual void OnRender(Graphics g)
		{
			var rect = TextBox(g);
			g.FillRectangle(Fill, rect);
			g.DrawRectangle(Stroke, rect);
			g.DrawString(Marker.ToolTipText, Font, Foreground, rect, Format);
		}

		/// <summary>The padded box of the text, above and right of the anchor moved by Offset.</summary>
		protected Rectangle TextBox(Graphics g)
		{
			var size = g.MeasureString(Marker.ToolTipText, Font).ToSize();
			var rect = new Rectangle(Marker.ToolTipPosition.X, Marker.ToolTipPosition.Y - size.Height, size.Width + TextPadding.Width, size.Height + TextPadding.Height);
			rect.Offset(Offset.X, Offset.Y);
			return rect;
		}
	}
}
