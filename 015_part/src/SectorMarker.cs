using System;
using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms;

/// <summary>
/// Sectors around a point, one per azimuth (degrees clockwise from north), each as wide as the
/// width at the same place in widths (DefaultWidth where there is none). A sector is Radius pixels
/// long at the zoom it was made for, and doubles with each zoom level above it.
/// </summary>
internal sealed class SectorMarker : GMapMarker
{
    private const float DefaultWidth = 60f;
    private const double Radius = 100;

    private readonly int zoom;
    private readonly float[] angles;
    private readonly float[] widths;

    public SectorMarker(PointLatLng pos, int zoom, float[] angles)
        : this(pos, zoom, angles, new float[0])
    {
    }

    public SectorMarker(PointLatLng pos, int zoom, float[] angles, float[] widths)
        : base(pos)
    {
        this.zoom = zoom;
        this.angles = angles;
        this.widths = widths;
    }

    public override void OnRender(Graphics g)
    {
        var radius = (float)(Radius * Math.Pow(2, (Overlay?.Control?.Zoom ?? zoom) - zoom));
        var box = new RectangleF(ToolTipPosition.X - radius, ToolTipPosition.Y - radius, 2 * radius, 2 * radius);
        using (var fill = new SolidBrush(Color.FromArgb(90, Color.OrangeRed)))
        {
            for (var i = 0; i < angles.Length; i++)
            {
                var width = i < widths.Length ? widths[i] : DefaultWidth;
                // Screen angles start at east; an azimuth starts at north.
                var start = angles[i] - 90 - width / 2;
                g.FillPie(fill, box.X, box.Y, box.Width, box.Height, start, width);
                g.DrawPie(Pens.OrangeRed, box.X, box.Y, box.Width, box.Height, start, width);
            }
        }
    }
}
