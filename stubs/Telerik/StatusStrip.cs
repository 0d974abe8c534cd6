// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	/// <summary>A status bar docked at the bottom showing its items in a StatusStrip; SetSpring stretches an item.</summary>
	public class RadStatusStrip : RadControl
	{
		readonly StatusStrip strip = new StatusStrip();
		readonly RadItemOwnerCollection items;
		readonly HashSet<RadItem> springs = new HashSet<RadItem>();
		bool dirty;

		public RadStatusStrip() {
			items = new RadItemOwnerCollection(RootElement);
			items.ItemsChanged += (s, e) => Rebuild();
			strip.Dock = DockStyle.Fill;
			strip.SizingGrip = false;
			strip.ShowItemToolTips = true;
			Controls.Add(strip);
			Dock = DockStyle.Bottom;
			Size = new Size(300, 26);
		}

		public RadItemOwnerCollection Items => items;

		public bool SizingGrip { get => strip.SizingGrip; set => strip.SizingGrip = value; }

		/// <summary>Whether the item takes the free width of the strip.</summary>
		public void SetSpring(RadItem item, bool spring) {
			if (spring)
				springs.Add(item);
			else
				springs.Remove(item);
			foreach (ToolStripItem t in strip.Items)
				if (t.Tag == item && t is ToolStripStatusLabel label)
					label.Spring = spring;
		}

		public override void EndInit() {
			base.EndInit();
			if (!IsInitializing && dirty)
				Rebuild();
		}

		void Rebuild() {
			dirty = true;
			if (IsInitializing)
				return;
			dirty = false;
			ToolStripItemBinder.Fill(strip.Items, items, ItemContext.StatusStrip);
			foreach (ToolStripItem t in strip.Items) {
				if (t is ToolStripStatusLabel label)
					label.Spring = t.Tag is RadItem item && springs.Contains(item);
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing)
				ToolStripItemBinder.Clear(strip.Items);
			base.Dispose(disposing);
		}
	}
}
