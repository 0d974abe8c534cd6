using GMap.NET.WindowsForms;

/// <summary>
/// Swaps a plotted marker's number label for its balloon with the detail text while the mouse is
/// over it, and back.
/// </summary>
internal static class MarkerHighlighter
{
    public static void Show(GMapMarker marker)
    {
        if (marker.Tag is MarkerTag tag)
        {
            marker.ToolTip = tag.Balloon;
            marker.ToolTipText = tag.Label.Text;
        }
    }

    public static void Hide(GMapMarker marker)
    {
        if (marker.Tag is MarkerTag tag)
        {
            marker.ToolTip = tag.Label;
            marker.ToolTipText = tag.Label.Caption;
        }
    }
}
