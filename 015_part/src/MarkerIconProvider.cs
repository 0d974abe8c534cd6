using System.Drawing;

/// <summary>
/// Marker icons. The tool's images are not in the repository, so each is a small drawn dot in its
/// own colour.
/// </summary>
internal static class MarkerIconProvider
{
    /// <summary>The start of a measured distance.</summary>
    public static Bitmap GetStartIcon() => Dot(Color.LimeGreen);

    /// <summary>The end of a measured distance.</summary>
    public static Bitmap GetEndIcon() => Dot(Color.Red);

    /// <summary>The top-left corner of a selected area.</summary>
    public static Bitmap GetTopLeftIcon() => Dot(Color.DodgerBlue);

    /// <summary>The bottom-right corner of a selected area.</summary>
    public static Bitmap GetBottomRightIcon() => Dot(Color.Orange);

    private static Bitmap Dot(Color color)
    {
        var bitmap = new Bitmap(16, 16);
        using (var g = Graphics.FromImage(bitmap))
        using (var brush = new SolidBrush(color))
        {
            g.FillEllipse(brush, 1, 1, 14, 14);
            g.DrawEllipse(Pens.Black, 1, 1, 13, 13);
        }
        return bitmap;
    }
}
