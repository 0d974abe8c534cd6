// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Drawing;

namespace Telerik.WinControls.UI.Docking
{
	public enum SplitPanelSizeMode { Auto, Absolute }

	/// <summary>
	/// How a SplitPanel is sized by its RadSplitContainer. Auto panels share the free length equally,
	/// each shifted by AutoSizeScale (a fraction of the free length along the container's orientation);
	/// Absolute panels take AbsoluteSize. Minimum/MaximumSize clamp (0 = no limit).
	/// </summary>
	public class SplitPanelSizeInfo
	{
		SplitPanelSizeMode sizeMode = SplitPanelSizeMode.Auto;
		Size absoluteSize, minimumSize, maximumSize, splitterCorrection;
		SizeF autoSizeScale;

		/// <summary>Raised when a value that affects layout changes.</summary>
		public event EventHandler Changed;

		public SplitPanelSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnChanged(); } }
		public Size AbsoluteSize { get => absoluteSize; set { absoluteSize = value; OnChanged(); } }
		public SizeF AutoSizeScale { get => autoSizeScale; set { autoSizeScale = value; OnChanged(); } }
		public Size MinimumSize { get => minimumSize; set { minimumSize = value; OnChanged(); } }
		public Size MaximumSize { get => maximumSize; set { maximumSize = value; OnChanged(); } }

		/// <summary>Kept as given; the layout is worked out from the scale alone.</summary>
		public Size SplitterCorrection { get => splitterCorrection; set => splitterCorrection = value; }

		internal SplitPanel Owner;
		internal int Measured = -1;

		/// <summary>The length along the container's orientation given by the last layout, else the panel's current one.</summary>
		public int MeasuredLength {
			get {
				if (Measured >= 0 || Owner == null)
					return Math.Max(Measured, 0);
				return Owner.Parent is RadSplitContainer c && c.Orientation == System.Windows.Forms.Orientation.Vertical ? Owner.Width : Owner.Height;
			}
		}

		internal void SetScaleSilently(SizeF value) {
			autoSizeScale = value;
		}

		internal void SetAbsoluteSilently(Size value) {
			absoluteSize = value;
		}

		void OnChanged() {
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
