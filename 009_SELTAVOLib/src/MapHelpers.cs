using System;
using System.Data;
using System.Drawing;
using System.Linq;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Map;

/// <summary>
/// Turns a pixel of the map's client area into a location: the inverse Web-Mercator projection
/// (256 pixels at zoom 0, doubling each level) at the map's zoom, after taking away its pan
/// offset (where the world's pixel origin lies in the client area).
/// </summary>
internal static class MapPointConverter
{
    public static PointG ToPointG(Point point, RadMapElement map)
    {
        double size = 256.0 * Math.Pow(2, map.ZoomLevel);
        double x = point.X - map.PanOffset.Width;
        double y = point.Y - map.PanOffset.Height;
        double latitude = 90 - 360 * Math.Atan(Math.Exp((y / size - 0.5) * 2 * Math.PI)) / Math.PI;
        return new PointG(latitude, x / size * 360 - 180);
    }

    public static PointG ToGeoPoint(Point point, RadMapElement map)
    {
        return ToPointG(point, map);
    }
}

/// <summary>
/// One file's layer of the reference map, with its rows by location.
/// </summary>
internal sealed class MapLayerEntry
{
    public MapLayer Layer;
    public ILookup<PointG, DataRow> PointsByLocation;
    public string Title;
}

/// <summary>
/// A location and the index of the layer it came from.
/// </summary>
internal sealed class IndexedPoint
{
    public int LayerIndex;
    public PointG Location;
}

/// <summary>
/// Tag of a reference-map pin: the indexes of the layers that hold its location.
/// </summary>
internal sealed class PinTag
{
    private readonly int[] layerIndexes;

    public PinTag(int[] layerIndexes)
    {
        this.layerIndexes = layerIndexes;
    }

    /// <summary>
    /// The rows at the location from each of the pin's layers, merged into one table.
    /// </summary>
    public DataTable GetRowsAt(PointG location)
    {
        DataTable rows = null;
        foreach (DataRow row in layerIndexes.SelectMany(index => IspRegistry.IspEntries[index].PointsByLocation[location]))
        {
            rows = rows ?? row.Table.Clone();
            rows.ImportRow(row);
        }
        return rows;
    }
}
