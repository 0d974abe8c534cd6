/*
 * Draws a rectangular selection on a Telerik map while the left button is dragged with Control
 * held. OnMouseDown stores the press position as a geographic point, and OnMouseMove rebuilds a
 * translucent polygon on the supplied layer from that point to the cursor. OnMouseUp clears the
 * start point and calls the empty-selection handlers if the layer holds no item, or the
 * selection-completed handlers if it does.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Map;

internal sealed class RectangleSelectBehavior : MapInputBehavior
{
	private Action selectionCompleted;

	private Action emptySelection;

	private readonly MapLayer layer;

	/// <summary>
	/// PointG.Empty means no press is in progress, so moves made after a release draw nothing.
	/// </summary>
	private PointG startPoint = PointG.Empty;

	public RectangleSelectBehavior(MapLayer layer)
	{
		this.layer = layer;
	}

	public void AddSelectionCompletedHandler(Action handler)
	{
		// Lock-free add: if another thread replaced the delegate between the read and
		// CompareExchange, the loop retries with the newer value so no handler is lost. The remove
		// and empty-selection methods below use the same loop.
		Action action = this.selectionCompleted;
		while (true)
		{
			Action action2 = action;
			Action value = (Action)Delegate.Combine(action2, handler);
			action = Interlocked.CompareExchange(ref this.selectionCompleted, value, action2);
			if ((object)action != action2)
			{
				continue;
			}
			break;
		}
	}

	public void RemoveSelectionCompletedHandler(Action handler)
	{
		Action action = this.selectionCompleted;
		while (true)
		{
			Action action2 = action;
			Action value = (Action)Delegate.Remove(action2, handler);
			action = Interlocked.CompareExchange(ref this.selectionCompleted, value, action2);
			if ((object)action != action2)
			{
				continue;
			}
			break;
		}
	}

	public void AddEmptySelectionHandler(Action handler)
	{
		Action action = this.emptySelection;
		while (true)
		{
			Action action2 = action;
			Action value = (Action)Delegate.Combine(action2, handler);
			action = Interlocked.CompareExchange(ref this.emptySelection, value, action2);
			if ((object)action != action2)
			{
				continue;
			}
			break;
		}
	}

	public void RemoveEmptySelectionHandler(Action handler)
	{
		Action action = this.emptySelection;
		while (true)
		{
			Action action2 = action;
			Action value = (Action)Delegate.Remove(action2, handler);
			action = Interlocked.CompareExchange(ref this.emptySelection, value, action2);
			if ((object)action != action2)
			{
				continue;
			}
			break;
		}
	}

	public override void OnMouseDown(MouseEventArgs mouseLocation)
	{
		startPoint = MapPointConverter.ToPointG(mouseLocation.Location, base.MapElement);
		base.OnMouseDown(mouseLocation);
	}

	public override void OnMouseMove(MouseEventArgs mouseLocation)
	{
		// Moves without the left button, or with modifiers other than exactly Control, go to the
		// base behavior.
		if (mouseLocation.Button != MouseButtons.Left || Control.ModifierKeys != Keys.Control)
		{
			base.OnMouseMove(mouseLocation);
		}
		else
		{
			// The layer is cleared on every qualifying move, so at most one rectangle is on it
			// afterward.
			layer.Clear();
			if (startPoint != PointG.Empty)
			{
				PointG pointG = MapPointConverter.ToPointG(mouseLocation.Location, base.MapElement);
				// Corners run from the start, to the cursor latitude at the start longitude, to
				// the cursor, then to the start latitude at the cursor longitude, tracing the
				// rectangle edge by edge.
				List<PointG> locations = new List<PointG>(4)
				{
					startPoint, new PointG(pointG.Latitude, startPoint.Longitude), pointG, new PointG(startPoint.Latitude, pointG.Longitude)
				};
				MapPolygon mapPolygon = new MapPolygon(locations);
				mapPolygon.BackColor = Color.FromArgb(125, Color.LightGreen);
				layer.Add(mapPolygon);
			}
		}
	}

	public override void OnMouseUp(MouseEventArgs mouseLocation)
	{
		startPoint = PointG.Empty;
		base.OnMouseUp(mouseLocation);
		// The layer count decides which handler list runs, and a null list is skipped.
		if (layer.Count == 0)
		{
			this.emptySelection?.Invoke();
		}
		else
		{
			this.selectionCompleted?.Invoke();
		}
	}
}
