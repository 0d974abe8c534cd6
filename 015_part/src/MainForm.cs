/*
 * Lets the user pick a point by clicking the map, then export that point in several ways. A click
 * stores the coordinate in currentLatLong, pins an arrow marker with a hover balloon, and fills
 * the latitude and longitude boxes. The map control is set up with the shared overlay when the
 * form loads. Until the first click, currentLatLong keeps its default value, which the clipboard
 * and sector handlers would use. These handlers remove the old marker of each kind before adding a
 * new one, so they replace markers rather than stack them.
 */
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.UI;

public sealed partial class MainForm : RadForm
{
  /// <summary>
  /// Holds the clicked-point pin and the sector marker; it is handed to the map control at load.
  /// </summary>
  readonly GMapOverlay additionalMarkersOverlay = new GMapOverlay("additionalMarkers");

  PointLatLng currentLatLong;

  public MainForm()
  {
    //
    // The InitializeComponent() call is required for Windows Forms designer support.
    //
    InitializeComponent();
  }

  #region Events

  void GoButton_Click(object sender, EventArgs e)
  {
    // Zoom is copied as raw text; it is not parsed here.
    var clipboardString = string.Format("Lat.: {0}, Long: {1}, Zoom: {2}", currentLatLong.Lat, currentLatLong.Lng, ZoomBox.Text);

    // "____" is taken as the box's empty mask text. Each pair is added only when its second box is
    // filled, and the first box's text is appended unchecked.
    if (radMaskedEditBox3.Text != "____")
    {
      clipboardString += ", Azimuth: " + radMaskedEditBox2.Text + ", Width: " + radMaskedEditBox3.Text;
    }
    if (radMaskedEditBox9.Text != "____")
    {
      clipboardString += ", Elevation: " + radMaskedEditBox8.Text + ", Height: " + radMaskedEditBox9.Text;
    }
    if (radMaskedEditBox12.Text != "____")
    {
      clipboardString += ", Posture: " + radMaskedEditBox10.Text + ", Depth: " + radMaskedEditBox12.Text;
    }
    if (radMaskedEditBox11.Text != "____")
    {
      clipboardString += ", Bank: " + radMaskedEditBox13.Text + ", Radius: " + radMaskedEditBox11.Text;
    }

    Clipboard.SetText(clipboardString);
  }

  void RadButton2_Click(object sender, EventArgs e)
  {
    // The config file is written only when the image save returns true with a path.
    if (MapImageExporter.SaveMapImage(gMapControl1, out string path))
    {
      string fileContents = "[DESCRIPTION]\r\nGoogle Earth latitude longitude tool configuration file.  Can open to load group of house data.\r\n [/DESCRIPTION]\r\n";
      fileContents += "[SYSTEM_CONFIG]\r\nlongitude=" + textBox3.Text + "\r\nlatitude=" + textBox1.Text + "\r\nzoom=" + ZoomBox.Text + "\r\n [/SYSTEM_CONFIG]\r\n";
      try
      {
        // The config sits beside the image with its extension swapped, so "map.png" gets
        // "map.xy_tool".
        System.IO.File.WriteAllText(System.IO.Path.ChangeExtension(path, ".xy_tool"), fileContents);
        MessageBox.Show("Config saved to file", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      catch
      {
        // Any exception from the write ends up in this message.
        MessageBox.Show("Could not save, check the path and/or try again.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }
  }

  void RadButton3_Click(object sender, EventArgs e)
  {
    Close();
  }

  void RadButton1_Click(object sender, EventArgs e)
  {
    if (!int.TryParse(ZoomBox.Text, out int zoom)) return;

    // SingleOrDefault throws if two sector markers exist, so removing the old one first keeps the
    // count at one or zero.
    var markerToRemove = additionalMarkersOverlay.Markers.SingleOrDefault(marker => marker is SectorMarker);
    if (markerToRemove != null) additionalMarkersOverlay.Markers.Remove(markerToRemove);

    List<float> floats, floats2;
    SectorMarker value;
    // The bottom boxes are read only when a top value exists; with no top values the marker falls
    // back to a single 120.
    if (CheckTopBoxes(out floats))
    {
      if (CheckBottomBoxes(out floats2))
      {
        // ZoomBox was parsed above; the handler returns early if it holds mask placeholders such
        // as "__" or any other non-integer text. The same value is used in each branch below.
        value = new SectorMarker(currentLatLong, zoom, floats.ToArray(), floats2.ToArray());
      }
      else
      {
        value = new SectorMarker(currentLatLong, zoom, floats.ToArray());
      }
    }
    else
    {
      value = new SectorMarker(currentLatLong, zoom, new float[] {120});
    }
    additionalMarkersOverlay.Markers.Add(value);
  }

  /// <summary>
  /// Only the first box accepts zero; the other three must be nonzero. Values are kept in box
  /// order, so the list holds up to four, and a "0" in the first box alone still returns true.
  /// </summary>
  bool CheckTopBoxes(out List<float> floats)
  {
    floats = new List<float>(4);
    if (float.TryParse(radMaskedEditBox2.Text, out float floatResult))
    {
      floats.Add(floatResult);
    }
    if (float.TryParse(radMaskedEditBox8.Text, out floatResult) && floatResult != 0)
    {
      floats.Add(floatResult);
    }
    if (float.TryParse(radMaskedEditBox10.Text, out floatResult) && floatResult != 0)
    {
      floats.Add(floatResult);
    }
    if (float.TryParse(radMaskedEditBox13.Text, out floatResult) && floatResult != 0)
    {
      floats.Add(floatResult);
    }
    return floats.Count > 0;
  }

  /// <summary>
  /// Every box here must be nonzero; the list may be shorter than the top list.
  /// </summary>
  bool CheckBottomBoxes(out List<float> floats)
  {
    floats = new List<float>(4);
    if (float.TryParse(radMaskedEditBox3.Text, out float floatResult) && floatResult != 0)
    {
      floats.Add(floatResult);
    }
    if (float.TryParse(radMaskedEditBox9.Text, out floatResult) && floatResult != 0)
    {
      floats.Add(floatResult);
    }
    if (float.TryParse(radMaskedEditBox12.Text, out floatResult) && floatResult != 0)
    {
      floats.Add(floatResult);
    }
    if (float.TryParse(radMaskedEditBox11.Text, out floatResult) && floatResult != 0)
    {
      floats.Add(floatResult);
    }
    return floats.Count > 0;
  }

  void CheckApplyButton()
  {
  }

  void TextBox1_TextChanged(object sender, EventArgs e)
  {
    var hasLatitude = !string.IsNullOrEmpty(textBox1.Text);
    // Any non-empty latitude text enables the three buttons; it is not parsed.
    radButton4.Enabled = hasLatitude;
    radButton2.Enabled = hasLatitude;
    radButton1.Enabled = hasLatitude;
  }

  void XY_Tool_Load(object sender, EventArgs e)
  {
    MapInitializer.AddMapControlToPanel(gMapControl1, additionalMarkersOverlay, true);
  }

  void GMapControl1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
  {
    // Converts the click's pixel position to a coordinate before the pin and text boxes are
    // rebuilt from it.
    currentLatLong = gMapControl1.FromLocalToLatLng(e.X, e.Y);

    var existingMarker = additionalMarkersOverlay.Markers.SingleOrDefault(marker => marker is GMarkerGoogle);
    if (existingMarker != null) additionalMarkersOverlay.Markers.Remove(existingMarker);

    // Uses the current culture's number format, which the saved config then contains.
    textBox1.Text = currentLatLong.Lat.ToString();
    textBox3.Text = currentLatLong.Lng.ToString();

    GMarkerGoogle newMarker = new GMarkerGoogle(currentLatLong, GMarkerGoogleType.arrow);
    GMapBaloonToolTip bubbleTooltip = new GMapBaloonToolTip(newMarker);
    bubbleTooltip.Font = new Font(Font.FontFamily, 10);
    bubbleTooltip.Stroke = new Pen(Color.FromArgb(140, Color.Black));
    // An alpha of 222 makes the balloon fill slightly translucent.
    bubbleTooltip.Fill = new SolidBrush(Color.FromArgb(222, 191, 219, 175));
    bubbleTooltip.Foreground = new SolidBrush(Color.Black);
    bubbleTooltip.TextPadding = new Size(10, 5);
    bubbleTooltip.Offset = new Point(1, -34);
    bubbleTooltip.Stroke.Width = 1f;
    bubbleTooltip.Stroke.LineJoin = LineJoin.Round;
    bubbleTooltip.Stroke.StartCap = LineCap.RoundAnchor;
    bubbleTooltip.Format.LineAlignment = StringAlignment.Near;
    bubbleTooltip.Format.Alignment = StringAlignment.Near;
    newMarker.ToolTipText = string.Format("Lat: {0}, Long: {1}", currentLatLong.Lat, currentLatLong.Lng);
    // The balloon appears only while the mouse is over the pin.
    newMarker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
    additionalMarkersOverlay.Markers.Add(newMarker);

    CheckApplyButton();
  }

  #endregion
}
