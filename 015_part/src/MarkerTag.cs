using GMap.NET.WindowsForms.ToolTips;

/// <summary>The two tooltips of a plotted marker: the balloon shown on hover and the number label.</summary>
internal sealed class MarkerTag
{
    public MarkerTag(GMapBaloonToolTip balloon, MarkerToolTip label)
    {
        Balloon = balloon;
        Label = label;
    }

    public GMapBaloonToolTip Balloon { get; }

    public MarkerToolTip Label { get; }
}
