using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>What each ribbon button of the map window does.</summary>
public sealed class HelpDialog : RadForm
{
    public HelpDialog()
    {
        Text = "Help";
        Size = new System.Drawing.Size(520, 340);
        var text = new RadTextBox
        {
            Dock = DockStyle.Fill,
            Multiline = true,
            ReadOnly = true,
            Lines = new[]
            {
                "Search: type a place of the library, then search to zoom the map to it.",
                "Zoom in / out: one map level at a time.",
                "Plot: paste \"latitude,longitude\" lines (or load them from a database) and plot numbered markers; export saves the map and the markers' details.",
                "Distance: click the origin, switch to destination mode, click the destination.",
                "Area: drag a rectangle with Alt held to get its bounds and area; right-click clears it.",
                "Sector: click a point, enter the zoom, azimuths and widths, apply.",
                "Converter: decimal degrees to degrees, minutes and seconds.",
                "Library: edit the places the search knows.",
            },
        };
        var closeButton = new RadButton { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
        Controls.Add(text);
        Controls.Add(closeButton);
        AcceptButton = closeButton;
    }
}
