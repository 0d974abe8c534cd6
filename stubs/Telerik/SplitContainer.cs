// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Docking;

namespace Telerik.WinControls.UI
{
	/// <summary>A pane of a RadSplitContainer; its size comes from SizeInfo.</summary>
	public class SplitPanel : RadControl
	{
		readonly SplitPanelSizeInfo sizeInfo = new SplitPanelSizeInfo();

		public SplitPanel() {
			sizeInfo.Owner = this;
			sizeInfo.Changed += (s, e) => (Parent as RadSplitContainer)?.PerformLayout();
		}

		public SplitPanelSizeInfo SizeInfo => sizeInfo;
	}

	/// <summary>The bar between two panels; a Fixed splitter cannot be dragged.</summary>
	public class SplitterElement : RadElement
	{
		public bool Fixed { get; set; }
	}

	public class SplitPanelCollection : IEnumerable<SplitPanel>
	{
		readonly RadSplitContainer owner;

		internal SplitPanelCollection(RadSplitContainer owner) {
			this.owner = owner;
		}

		List<SplitPanel> List => owner.Controls.OfType<SplitPanel>().ToList();

		public int Count => List.Count;

		public SplitPanel this[int index] => List[index];

		public IEnumerator<SplitPanel> GetEnumerator() {
			return List.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}

	/// <summary>One splitter between each pair of neighbouring panels.</summary>
	public class SplitterCollection : IEnumerable<SplitterElement>
	{
		readonly RadSplitContainer owner;
		readonly List<SplitterElement> splitters = new List<SplitterElement>();

		internal SplitterCollection(RadSplitContainer owner) {
			this.owner = owner;
		}

		internal List<SplitterElement> Sync() {
			int wanted = Math.Max(0, owner.SplitPanels.Count - 1);
			while (splitters.Count < wanted)
				splitters.Add(new SplitterElement());
			if (splitters.Count > wanted)
				splitters.RemoveRange(wanted, splitters.Count - wanted);
			return splitters;
		}

		public int Count => Sync().Count;

		public SplitterElement this[int index] => Sync()[index];

		public IEnumerator<SplitterElement> GetEnumerator() {
			return Sync().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}

	/// <summary>
	/// Lays its SplitPanels out side by side (Orientation.Vertical, the default) or one above the
	/// other (Horizontal), with a draggable splitter between neighbours.
	/// </summary>
	public class RadSplitContainer : RadControl
	{
		const int SplitterWidth = 4;

		Orientation orientation = Orientation.Vertical;
		readonly SplitPanelCollection splitPanels;
		readonly SplitterCollection splitters;
		readonly List<Rectangle> splitterBounds = new List<Rectangle>();
		int lastFree, lastShare;
		int dragIndex = -1, dragOrigin;

		public RadSplitContainer() {
			splitPanels = new SplitPanelCollection(this);
			splitters = new SplitterCollection(this);
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public Orientation Orientation {
			get => orientation;
			set {
				if (orientation == value)
					return;
				orientation = value;
				PerformLayout();
			}
		}

		public SplitPanelCollection SplitPanels => splitPanels;

		public SplitterCollection Splitters => splitters;

		bool SideBySide => orientation == Orientation.Vertical;

		int Along(Size s) => SideBySide ? s.Width : s.Height;

		float Along(SizeF s) => SideBySide ? s.Width : s.Height;

		protected override void OnControlAdded(ControlEventArgs e) {
			base.OnControlAdded(e);
			PerformLayout();
		}

		protected override void OnControlRemoved(ControlEventArgs e) {
			base.OnControlRemoved(e);
			PerformLayout();
		}

		protected override void OnLayout(LayoutEventArgs levent) {
			base.OnLayout(levent);
			LayoutPanels();
		}

		int Clamp(SplitPanel p, int length) {
			int min = Along(p.SizeInfo.MinimumSize), max = Along(p.SizeInfo.MaximumSize);
			if (max > 0 && length > max)
				length = max;
			if (min > 0 && length < min)
				length = min;
			return Math.Max(0, length);
		}

		int[] ComputeLengths(List<SplitPanel> panels, int avail) {
			int n = panels.Count;
			double[] want = new double[n];
			bool[] locked = new bool[n];
			int fixedSum = 0, autoCount = 0;
			for (int i = 0; i < n; i++) {
				SplitPanelSizeInfo info = panels[i].SizeInfo;
				if (info.SizeMode == SplitPanelSizeMode.Absolute) {
					int l = Along(info.AbsoluteSize);
					if (l <= 0)
						l = info.Measured >= 0 ? info.Measured : Along(panels[i].Size);
					want[i] = Clamp(panels[i], l);
					locked[i] = true;
					fixedSum += (int)want[i];
				} else {
					autoCount++;
				}
			}
			int free = Math.Max(0, avail - fixedSum);
			int share = autoCount == 0 ? 0 : free / autoCount;
			lastFree = free;
			lastShare = share;
			for (int i = 0; i < n; i++) {
				if (locked[i])
					continue;
				double l = share + Along(panels[i].SizeInfo.AutoSizeScale) * free;
				int c = Clamp(panels[i], (int)Math.Round(l));
				if (c != (int)Math.Round(l))
					locked[i] = true;
				want[i] = c;
			}
			// Auto panels that are not clamped absorb whatever is left over, equally.
			for (int pass = 0; pass < n; pass++) {
				List<int> open = Enumerable.Range(0, n).Where(i => !locked[i]).ToList();
				if (open.Count == 0)
					break;
				double diff = avail - want.Sum();
				if (Math.Abs(diff) < 0.5)
					break;
				bool clamped = false;
				foreach (int i in open) {
					double l = want[i] + diff / open.Count;
					int c = Clamp(panels[i], (int)Math.Round(l));
					if (c != (int)Math.Round(l)) {
						locked[i] = true;
						clamped = true;
					}
					want[i] = Math.Max(0, l);
					if (locked[i])
						want[i] = c;
				}
				if (!clamped)
					break;
			}
			int[] result = want.Select(w => Math.Max(0, (int)Math.Round(w))).ToArray();
			// Rounding leftovers go to the last panel that may grow; with only fixed panels, to the last one.
			int rest = avail - result.Sum();
			if (rest != 0 && n > 0) {
				int target = n - 1;
				for (int i = n - 1; i >= 0; i--) {
					if (panels[i].SizeInfo.SizeMode == SplitPanelSizeMode.Auto) {
						target = i;
						break;
					}
				}
				result[target] = Math.Max(0, result[target] + rest);
			}
			return result;
		}

		void LayoutPanels() {
			List<SplitPanel> panels = splitPanels.ToList();
			splitterBounds.Clear();
			if (panels.Count == 0)
				return;
			Rectangle area = ClientRectangle;
			area = new Rectangle(area.Left + Padding.Left, area.Top + Padding.Top, Math.Max(0, area.Width - Padding.Horizontal), Math.Max(0, area.Height - Padding.Vertical));
			int total = SideBySide ? area.Width : area.Height;
			int avail = Math.Max(0, total - SplitterWidth * (panels.Count - 1));
			int[] lengths = ComputeLengths(panels, avail);
			int pos = SideBySide ? area.Left : area.Top;
			for (int i = 0; i < panels.Count; i++) {
				Rectangle r = SideBySide ? new Rectangle(pos, area.Top, lengths[i], area.Height) : new Rectangle(area.Left, pos, area.Width, lengths[i]);
				panels[i].SizeInfo.Measured = lengths[i];
				if (panels[i].Bounds != r)
					panels[i].Bounds = r;
				pos += lengths[i];
				if (i < panels.Count - 1) {
					splitterBounds.Add(SideBySide ? new Rectangle(pos, area.Top, SplitterWidth, area.Height) : new Rectangle(area.Left, pos, area.Width, SplitterWidth));
					pos += SplitterWidth;
				}
			}
		}

		int SplitterAt(Point p) {
			for (int i = 0; i < splitterBounds.Count; i++)
				if (splitterBounds[i].Contains(p))
					return i;
			return -1;
		}

		bool CanDrag(int index) {
			List<SplitterElement> list = splitters.Sync();
			return index >= 0 && index < list.Count && !list[index].Fixed;
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			int index = SplitterAt(e.Location);
			if (e.Button == MouseButtons.Left && CanDrag(index)) {
				dragIndex = index;
				dragOrigin = SideBySide ? e.X : e.Y;
				Capture = true;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			if (dragIndex >= 0) {
				int at = SideBySide ? e.X : e.Y;
				if (at != dragOrigin) {
					int moved = MoveSplitter(dragIndex, at - dragOrigin);
					dragOrigin += moved;
				}
				return;
			}
			Cursor = CanDrag(SplitterAt(e.Location)) ? (SideBySide ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			if (dragIndex >= 0) {
				dragIndex = -1;
				Capture = false;
			}
		}

		/// <summary>Moves splitter index by delta pixels within both panels' limits; returns the distance moved.</summary>
		int MoveSplitter(int index, int delta) {
			List<SplitPanel> panels = splitPanels.ToList();
			if (index + 1 >= panels.Count)
				return 0;
			SplitPanel a = panels[index], b = panels[index + 1];
			int la = a.SizeInfo.MeasuredLength, lb = b.SizeInfo.MeasuredLength;
			int na = Clamp(a, Math.Min(la + delta, la + lb));
			delta = na - la;
			int nb = Clamp(b, lb - delta);
			delta = lb - nb;
			if (delta == 0)
				return 0;
			SetLength(a, la + delta);
			SetLength(b, lb - delta);
			PerformLayout();
			return delta;
		}

		void SetLength(SplitPanel p, int length) {
			SplitPanelSizeInfo info = p.SizeInfo;
			if (info.SizeMode == SplitPanelSizeMode.Absolute) {
				Size s = info.AbsoluteSize;
				info.SetAbsoluteSilently(SideBySide ? new Size(length, s.Height) : new Size(s.Width, length));
			} else if (lastFree > 0) {
				float scale = (length - lastShare) / (float)lastFree;
				SizeF s = info.AutoSizeScale;
				info.SetScaleSilently(SideBySide ? new SizeF(scale, s.Height) : new SizeF(s.Width, scale));
			}
		}
	}
}
