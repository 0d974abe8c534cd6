/*
 * A form where the user types or loads latitude/longitude pairs, one per line, plots them as
 * numbered green markers on a single overlay, and exports the map image plus a text file of the
 * marker captions and tips. Coordinates can come from a selected database table, whose two
 * coordinate columns are joined into "lat,lng" lines in the text box; plotting then parses,
 * range-checks and de-duplicates those lines. Button state follows the data: any text enables Plot
 * and Clear, and a plot with at least one point enables Export. Hover events move a highlight
 * between markers, tracked through lastMarker.
 */
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;

public sealed class MarkerMapForm : RadForm
{
    /// <summary>
    /// The one overlay every marker goes into; its Id is what Zoom2Markers fits the view to, and
    /// Clear empties it.
    /// </summary>
    private readonly GMapOverlay overlay = new GMapOverlay(StringTable.Get(203537299));

    /// <summary>
    /// Marker highlighted by the latest hover, kept so that entering another marker can hide the
    /// old highlight first.
    /// </summary>
    private GMapMarker lastMarker;

    private IContainer components;
    private RadSplitContainer mainSplitContainer;
    private SplitPanel inputSplitPanel;
    private SplitPanel mapAreaSplitPanel;
    private RadSplitContainer mapSplitContainer;
    private SplitPanel mapSplitPanel;
    private SplitPanel buttonSplitPanel;
    private RadButton CancelBtn;
    private RadButton TOExportBtn;
    private GMapControl GoogleMapControl;
    private RadTextBox InputTextBox;
    private RadButton PlotBtn;
    private RadButton GetDataFromDBBtn;
    private RadButton ClearBtn;

    public MarkerMapForm()
    {
        InitializeComponent();
    }

    private void GmapForm_Load(object sender, EventArgs e)
    {
        MapInitializer.SetPropertiesAndControls(this.GoogleMapControl, this.overlay, true);

        this.GoogleMapControl.OnMarkerEnter += new MarkerEnter(this.Map_OnMarkerEnter);
        this.GoogleMapControl.OnMarkerLeave += new MarkerLeave(this.Map_OnMarkerLeave);
    }

    /// <summary>
    /// Hides the previous highlight before showing the new one, so moving straight from one marker
    /// to another never leaves two highlighted.
    /// </summary>
    private void Map_OnMarkerEnter(GMapMarker marker)
    {
        if (this.lastMarker != null)
        {
            MarkerHighlighter.Hide(this.lastMarker);
        }

        MarkerHighlighter.Show(marker);
        this.lastMarker = marker;
    }

    private void Map_OnMarkerLeave(GMapMarker marker)
    {
        MarkerHighlighter.Hide(marker);
    }

    private void PlotBtn_Click(object sender, EventArgs e)
    {
        var latLngs = new List<PointLatLng>(this.InputTextBox.Lines.Length);

        foreach (var line in this.InputTextBox.Lines)
        {
            // Commas, spaces and tabs all separate, so "12.5, 45.1" and "12.5 45.1" both
            // give two parts. A minus sign stays with its number, so "-33.9,18.4" keeps the
            // sign.
            var latLng = line.Split(new[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

            // A line counts only with exactly two parts that parse as numbers within range:
            // "91,10" fails the latitude check and "10,20,30" has three parts, and such lines are
            // skipped without a message.
            if (latLng.Length == 2 &&
                double.TryParse(latLng[0], out var lat) &&
                double.TryParse(latLng[1], out var lng) &&
                lat >= -90 && lat <= 90 &&
                lng >= -180 && lng <= 180)
            {
                var latlngPoint = new PointLatLng(lat, lng);
                // PointLatLng compares by value, so a repeated "12.5,45.1" is plotted once.
                if (!latLngs.Contains(latlngPoint))
                {
                    latLngs.Add(latlngPoint);
                }
            }
        }

        if (latLngs.Count > 0)
        {
            // Markers are numbered 1, 2, 3 in input order; the lambda captures the counter and
            // increments it after each use. Numbering restarts at 1 on each click, and new markers
            // join any already on the overlay.
            var markerIndex = 1;
            latLngs.ForEach(latLng => this.AddMarker(latLng, markerIndex++));
            this.Zoom2Markers();
            DialogHelper.ShowSuccess(string.Format(StringTable.Get(203535051), latLngs.Count));
            this.TOExportBtn.Enabled = true;
        }
        else
        {
            DialogHelper.ShowWarn(StringTable.Get(203535073));
            this.TOExportBtn.Enabled = false;
        }
    }

    private void AddMarker(PointLatLng latLng, int index)
    {
        // This number is the caption the always-visible MarkerToolTip draws and the heading used
        // in the exported text file.
        var markerName = index.ToString();
        var marker = new GMarkerGoogle(latLng, GMarkerGoogleType.green);
        // This balloon tooltip is not assigned to marker.ToolTip; it is only stored in the
        // marker's tag beside the number tooltip.
        var toolTip = new GMap.NET.WindowsForms.ToolTips.GMapBaloonToolTip(marker)
        {
            Font = new Font(this.Font.FontFamily, 10),
            Stroke = new Pen(Color.FromArgb(140, Color.Black)),
            Fill = new SolidBrush(Color.FromArgb(222, 191, 219, 175)),
            Foreground = new SolidBrush(Color.Black),
            TextPadding = new Size(10, 5),
            Offset = new Point(1, -34),
        };

        toolTip.Stroke.Width = 1f;
        toolTip.Stroke.LineJoin = LineJoin.Round;
        toolTip.Stroke.StartCap = LineCap.RoundAnchor;
        toolTip.Format.Alignment = StringAlignment.Near;
        toolTip.Format.LineAlignment = StringAlignment.Near;

        var markerTip = string.Format(StringTable.Get(203536504), latLng.Lat, latLng.Lng);
        // Captions of two or more digits are shifted further left and up (-9,-12 instead of
        // -5,-11) because the wider text needs more room over the pin.
        var markerToolTip = new MarkerToolTip(marker, markerName, markerTip)
        {
            Font = new Font(this.Font.FontFamily, 10),
            Foreground = new SolidBrush(Color.Black),
            Offset = markerName.Length > 1 ? new Point(-9, -12) : new Point(-5, -11),
        };
        markerToolTip.Format.Alignment = StringAlignment.Near;
        markerToolTip.Format.LineAlignment = StringAlignment.Near;
        marker.ToolTip = markerToolTip;
        marker.ToolTipText = markerName;
        // Always mode keeps the number visible without hovering.
        marker.ToolTipMode = MarkerTooltipMode.Always;
        marker.Tag = new MarkerTag(toolTip, markerToolTip);

        this.overlay.Markers.Add(marker);
    }

    private void Zoom2Markers()
    {
        _ = this.GoogleMapControl.ZoomAndCenterMarkers(this.overlay.Id);
        this.GoogleMapControl.Refresh();
    }

    private void GetDataFromDBBtn_Click(object sender, EventArgs e)
    {
        if (!TableSource.GetPath4SelectedDataBase(out var path, out var dt))
        {
            return;
        }

        // Both coordinate columns must exist; latitude is written first so each line is in the
        // lat,lng order PlotBtn_Click expects.
        if (!dt.Columns.Contains("COORDY_LATITUDE") || !dt.Columns.Contains("COORDX_LONGITUD"))
        {
            DialogHelper.ShowWarn(StringTable.Get(203535027));
            return;
        }

        // Rows with a null or empty value in either column are dropped, and identical pairs are
        // merged by Distinct before they fill the text box.
        var lines = RowSource.GetRows(dt)
                      .Where(dr => !dr.IsNull("COORDY_LATITUDE") && dr.Field<string>("COORDY_LATITUDE") != string.Empty &&
                                   !dr.IsNull("COORDX_LONGITUD") && dr.Field<string>("COORDX_LONGITUD") != string.Empty)
                      .Select(dr => $"{dr["COORDY_LATITUDE"]},{dr["COORDX_LONGITUD"]}")
                      .Distinct()
                      .ToArray();
        if (lines.Length == 0)
        {
            DialogHelper.ShowWarn(StringTable.Get(203534926));
            return;
        }

        // Setting Lines changes the text, so TextChanged enables Plot and Clear; nothing is drawn
        // until Plot is clicked.
        this.InputTextBox.Lines = lines;
    }

    private void ClearBtn_Click(object sender, EventArgs e)
    {
        this.InputTextBox.Text = string.Empty;
        // Export is disabled because no markers remain to save.
        this.overlay.Markers.Clear();
        this.TOExportBtn.Enabled = false;
        this.ClearBtn.Enabled = false;
    }

    private void ExportBtn_Click(object sender, EventArgs e)
    {
        // If the user cancels or the image save fails, nothing further happens and no message is
        // shown.
        if (MapImageExporter.SaveMapImage(this.GoogleMapControl, out var filePath))
        {
            // The text file shares the image's folder and name, so maps\a.png gives maps\a.txt.
            var txtName = Path.ChangeExtension(filePath, ".txt");
            if (this.ExportTooltipTextFile(txtName))
            {
                DialogHelper.ShowSuccess(StringTable.Get(203536468));
            }
            else
            {
                DialogHelper.ShowWarn(StringTable.Get(203536461));
                return;
            }
        }

        return;
    }

    private bool ExportTooltipTextFile(string txtFile)
    {
        try
        {
            var builder = new StringBuilder();
            foreach (var m in this.overlay.Markers)
            {
                // Only markers carrying a MarkerToolTip are written, in overlay order; each block
                // is the caption after 【, an underline of = as long as that title, the tip text,
                // and a blank line. For marker 12 the title "【12" gets a three-character
                // underline.
                if (m.ToolTip is MarkerToolTip toolTip)
                {
                    var title = "【" + toolTip.Caption;
                    _ = builder.AppendLine(title);
                    _ = builder.AppendLine(new string('=', title.Length));
                    _ = builder.AppendLine(toolTip.Text.Replace("\n", Environment.NewLine));
                    _ = builder.AppendLine();
                }
            }

            File.WriteAllText(txtFile, builder.ToString());
            return true;
        }
        catch
        {
            // Any write failure becomes false, which the caller reports as a warning.
            return false;
        }
    }

    private void CancelBtn_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a fixed 180-pixel input column beside the map, with a 51-pixel button
    /// strip below the map; the text box's TextChanged handler enables Plot and Clear whenever it
    /// holds any text.
    /// </summary>
    private void InitializeComponent()
    {
        this.mainSplitContainer = new RadSplitContainer();
        this.inputSplitPanel = new SplitPanel();
        this.ClearBtn = new RadButton();
        this.GetDataFromDBBtn = new RadButton();
        this.PlotBtn = new RadButton();
        this.InputTextBox = new RadTextBox();
        this.mapAreaSplitPanel = new SplitPanel();
        this.mapSplitContainer = new RadSplitContainer();
        this.mapSplitPanel = new SplitPanel();
        this.GoogleMapControl = new GMapControl();
        this.buttonSplitPanel = new SplitPanel();
        this.CancelBtn = new RadButton();
        this.TOExportBtn = new RadButton();
        ((ISupportInitialize)this.mainSplitContainer).BeginInit();
        this.mainSplitContainer.SuspendLayout();
        ((ISupportInitialize)this.inputSplitPanel).BeginInit();
        this.inputSplitPanel.SuspendLayout();
        ((ISupportInitialize)this.ClearBtn).BeginInit();
        ((ISupportInitialize)this.GetDataFromDBBtn).BeginInit();
        ((ISupportInitialize)this.PlotBtn).BeginInit();
        ((ISupportInitialize)this.InputTextBox).BeginInit();
        ((ISupportInitialize)this.mapAreaSplitPanel).BeginInit();
        this.mapAreaSplitPanel.SuspendLayout();
        ((ISupportInitialize)this.mapSplitContainer).BeginInit();
        this.mapSplitContainer.SuspendLayout();
        ((ISupportInitialize)this.mapSplitPanel).BeginInit();
        this.mapSplitPanel.SuspendLayout();
        ((ISupportInitialize)this.buttonSplitPanel).BeginInit();
        this.buttonSplitPanel.SuspendLayout();
        ((ISupportInitialize)this.CancelBtn).BeginInit();
        ((ISupportInitialize)this.TOExportBtn).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        this.SuspendLayout();
        // 
        // mainSplitContainer
        // 
        this.mainSplitContainer.Controls.Add(this.inputSplitPanel);
        this.mainSplitContainer.Controls.Add(this.mapAreaSplitPanel);
        this.mainSplitContainer.Dock = DockStyle.Fill;
        this.mainSplitContainer.Location = new Point(0, 0);
        this.mainSplitContainer.Name = StringTable.Get(203542672);
        this.mainSplitContainer.RootElement.MinSize = new Size(0, 0);
        this.mainSplitContainer.Size = new Size(1016, 738);
        this.mainSplitContainer.TabIndex = 0;
        this.mainSplitContainer.TabStop = false;
        this.mainSplitContainer.Text = StringTable.Get(203542672);
        // 
        // inputSplitPanel
        // 
        this.inputSplitPanel.Controls.Add(this.ClearBtn);
        this.inputSplitPanel.Controls.Add(this.GetDataFromDBBtn);
        this.inputSplitPanel.Controls.Add(this.PlotBtn);
        this.inputSplitPanel.Controls.Add(this.InputTextBox);
        this.inputSplitPanel.ImeMode = ImeMode.On;
        this.inputSplitPanel.Location = new Point(0, 0);
        this.inputSplitPanel.Name = StringTable.Get(203542665);
        this.inputSplitPanel.RootElement.MinSize = new Size(180, 700);
        this.inputSplitPanel.Size = new Size(180, 738);
        this.inputSplitPanel.SizeInfo.AbsoluteSize = new Size(180, 700);
        this.inputSplitPanel.SizeInfo.AutoSizeScale = new SizeF(-0.3191699F, 0F);
        this.inputSplitPanel.SizeInfo.MaximumSize = new Size(180, 0);
        this.inputSplitPanel.SizeInfo.MinimumSize = new Size(180, 700);
        this.inputSplitPanel.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
        this.inputSplitPanel.SizeInfo.SplitterCorrection = new Size(-323, 0);
        this.inputSplitPanel.TabIndex = 0;
        this.inputSplitPanel.TabStop = false;
        this.inputSplitPanel.Text = StringTable.Get(203542665);
        // 
        // ClearBtn
        // 
        this.ClearBtn.Anchor = AnchorStyles.Bottom;
        this.ClearBtn.Enabled = false;
        this.ClearBtn.Location = new Point(49, 613);
        this.ClearBtn.Name = StringTable.Get(203539597);
        this.ClearBtn.Size = new Size(82, 24);
        this.ClearBtn.TabIndex = 3;
        this.ClearBtn.Text = StringTable.Get(203534873);
        this.ClearBtn.Click += new EventHandler(this.ClearBtn_Click);
        // 
        // GetDataFromDBBtn
        // 
        this.GetDataFromDBBtn.Anchor = AnchorStyles.Bottom;
        this.GetDataFromDBBtn.Location = new Point(49, 573);
        this.GetDataFromDBBtn.Name = StringTable.Get(203534858);
        this.GetDataFromDBBtn.Size = new Size(82, 24);
        this.GetDataFromDBBtn.TabIndex = 2;
        this.GetDataFromDBBtn.Text = StringTable.Get(203534904);
        this.GetDataFromDBBtn.Click += new EventHandler(this.GetDataFromDBBtn_Click);
        // 
        // PlotBtn
        // 
        this.PlotBtn.Anchor = AnchorStyles.Bottom;
        this.PlotBtn.Enabled = false;
        this.PlotBtn.Location = new Point(49, 533);
        this.PlotBtn.Name = StringTable.Get(203534889);
        this.PlotBtn.Size = new Size(82, 24);
        this.PlotBtn.TabIndex = 1;
        this.PlotBtn.Text = StringTable.Get(203535323);
        this.PlotBtn.Click += new EventHandler(this.PlotBtn_Click);
        // 
        // InputTextBox
        // 
        this.InputTextBox.AcceptsReturn = true;
        this.InputTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.InputTextBox.AutoSize = false;
        this.InputTextBox.Location = new Point(0, 0);
        this.InputTextBox.Multiline = true;
        this.InputTextBox.Name = StringTable.Get(203535311);
        this.InputTextBox.NullText = StringTable.Get(203535359);
        this.InputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.InputTextBox.Size = new Size(180, 517);
        this.InputTextBox.TabIndex = 0;
        this.InputTextBox.TextChanged += (sender, e) =>
        {
            this.PlotBtn.Enabled = this.ClearBtn.Enabled = !string.IsNullOrEmpty(this.InputTextBox.Text);
        };
        // 
        // mapAreaSplitPanel
        // 
        this.mapAreaSplitPanel.Controls.Add(this.mapSplitContainer);
        this.mapAreaSplitPanel.Location = new Point(184, 0);
        this.mapAreaSplitPanel.Name = StringTable.Get(203542610);
        this.mapAreaSplitPanel.RootElement.MinSize = new Size(0, 0);
        this.mapAreaSplitPanel.Size = new Size(832, 738);
        this.mapAreaSplitPanel.SizeInfo.AutoSizeScale = new SizeF(0.3191699F, 0F);
        this.mapAreaSplitPanel.SizeInfo.SplitterCorrection = new Size(323, 0);
        this.mapAreaSplitPanel.TabIndex = 1;
        this.mapAreaSplitPanel.TabStop = false;
        this.mapAreaSplitPanel.Text = StringTable.Get(203542610);
        // 
        // mapSplitContainer
        // 
        this.mapSplitContainer.Controls.Add(this.mapSplitPanel);
        this.mapSplitContainer.Controls.Add(this.buttonSplitPanel);
        this.mapSplitContainer.Dock = DockStyle.Fill;
        this.mapSplitContainer.Location = new Point(0, 0);
        this.mapSplitContainer.Name = StringTable.Get(203538078);
        this.mapSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.mapSplitContainer.RootElement.MinSize = new Size(0, 0);
        this.mapSplitContainer.Size = new Size(832, 738);
        this.mapSplitContainer.TabIndex = 0;
        this.mapSplitContainer.TabStop = false;
        this.mapSplitContainer.Text = StringTable.Get(203538078);
        // 
        // mapSplitPanel
        // 
        this.mapSplitPanel.Controls.Add(this.GoogleMapControl);
        this.mapSplitPanel.Location = new Point(0, 0);
        this.mapSplitPanel.Name = StringTable.Get(203538103);
        this.mapSplitPanel.RootElement.MinSize = new Size(829, 683);
        this.mapSplitPanel.Size = new Size(832, 683);
        this.mapSplitPanel.SizeInfo.AbsoluteSize = new Size(829, 683);
        this.mapSplitPanel.SizeInfo.AutoSizeScale = new SizeF(0F, 0.4305177F);
        this.mapSplitPanel.SizeInfo.MinimumSize = new Size(829, 683);
        this.mapSplitPanel.SizeInfo.SplitterCorrection = new Size(0, 316);
        this.mapSplitPanel.TabIndex = 0;
        this.mapSplitPanel.TabStop = false;
        this.mapSplitPanel.Text = StringTable.Get(203538103);
        // 
        // GoogleMapControl
        // 
        this.GoogleMapControl.Bearing = 0F;
        this.GoogleMapControl.CanDragMap = true;
        this.GoogleMapControl.Dock = DockStyle.Fill;
        this.GoogleMapControl.EmptyTileColor = Color.Navy;
        this.GoogleMapControl.GrayScaleMode = false;
        this.GoogleMapControl.HelperLineOption = HelperLineOptions.DontShow;
        this.GoogleMapControl.LevelsKeepInMemmory = 5;
        this.GoogleMapControl.Location = new Point(0, 0);
        this.GoogleMapControl.MarkersEnabled = true;
        this.GoogleMapControl.MaxZoom = 2;
        this.GoogleMapControl.MinZoom = 2;
        this.GoogleMapControl.MouseWheelZoomType = MouseWheelZoomType.MousePositionAndCenter;
        this.GoogleMapControl.Name = StringTable.Get(203538085);
        this.GoogleMapControl.NegativeMode = false;
        this.GoogleMapControl.PolygonsEnabled = true;
        this.GoogleMapControl.RetryLoadTile = 0;
        this.GoogleMapControl.RoutesEnabled = true;
        this.GoogleMapControl.ScaleMode = ScaleModes.Integer;
        this.GoogleMapControl.SelectedAreaFillColor = Color.FromArgb(33, 65, 105, 225);
        this.GoogleMapControl.ShowTileGridLines = false;
        this.GoogleMapControl.Size = new Size(832, 683);
        this.GoogleMapControl.TabIndex = 0;
        this.GoogleMapControl.Zoom = 0D;
        // 
        // buttonSplitPanel
        // 
        this.buttonSplitPanel.Controls.Add(this.CancelBtn);
        this.buttonSplitPanel.Controls.Add(this.TOExportBtn);
        this.buttonSplitPanel.Location = new Point(0, 687);
        this.buttonSplitPanel.Name = StringTable.Get(203538091);
        this.buttonSplitPanel.RootElement.MinSize = new Size(829, 51);
        this.buttonSplitPanel.Size = new Size(832, 51);
        this.buttonSplitPanel.SizeInfo.AbsoluteSize = new Size(829, 51);
        this.buttonSplitPanel.SizeInfo.AutoSizeScale = new SizeF(0F, -0.4305177F);
        this.buttonSplitPanel.SizeInfo.MaximumSize = new Size(0, 51);
        this.buttonSplitPanel.SizeInfo.MinimumSize = new Size(829, 51);
        this.buttonSplitPanel.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
        this.buttonSplitPanel.SizeInfo.SplitterCorrection = new Size(0, -316);
        this.buttonSplitPanel.TabIndex = 0;
        this.buttonSplitPanel.TabStop = false;
        this.buttonSplitPanel.Text = StringTable.Get(203538091);
        // 
        // CancelBtn
        // 
        this.CancelBtn.Anchor = AnchorStyles.Bottom;
        this.CancelBtn.DialogResult = DialogResult.Cancel;
        this.CancelBtn.Location = new Point(422, 13);
        this.CancelBtn.Name = StringTable.Get(203544123);
        this.CancelBtn.Size = new Size(89, 24);
        this.CancelBtn.TabIndex = 1;
        this.CancelBtn.Text = StringTable.Get(203544106);
        this.CancelBtn.Click += new EventHandler(this.CancelBtn_Click);
        // 
        // TOExportBtn
        // 
        this.TOExportBtn.Anchor = AnchorStyles.Bottom;
        this.TOExportBtn.Enabled = false;
        this.TOExportBtn.Location = new Point(325, 13);
        this.TOExportBtn.Name = StringTable.Get(203544008);
        this.TOExportBtn.Size = new Size(89, 24);
        this.TOExportBtn.TabIndex = 0;
        this.TOExportBtn.Text = StringTable.Get(203544058);
        this.TOExportBtn.Click += new EventHandler(this.ExportBtn_Click);
        // 
        // MarkerMapForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.CancelBtn;
        this.ClientSize = new Size(1016, 738);
        this.Controls.Add(this.mainSplitContainer);
        this.MinimizeBox = false;
        this.MinimumSize = new Size(960, 720);
        this.Name = StringTable.Get(203535253);
        this.RootElement.ApplyShapeToControl = true;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(203535245);
        this.ThemeName = StringTable.Get(203544548);
        this.WindowState = FormWindowState.Maximized;
        this.Load += new EventHandler(this.GmapForm_Load);
        ((ISupportInitialize)this.mainSplitContainer).EndInit();
        this.mainSplitContainer.ResumeLayout(false);
        ((ISupportInitialize)this.inputSplitPanel).EndInit();
        this.inputSplitPanel.ResumeLayout(false);
        ((ISupportInitialize)this.ClearBtn).EndInit();
        ((ISupportInitialize)this.GetDataFromDBBtn).EndInit();
        ((ISupportInitialize)this.PlotBtn).EndInit();
        ((ISupportInitialize)this.InputTextBox).EndInit();
        ((ISupportInitialize)this.mapAreaSplitPanel).EndInit();
        this.mapAreaSplitPanel.ResumeLayout(false);
        ((ISupportInitialize)this.mapSplitContainer).EndInit();
        this.mapSplitContainer.ResumeLayout(false);
        ((ISupportInitialize)this.mapSplitPanel).EndInit();
        this.mapSplitPanel.ResumeLayout(false);
        ((ISupportInitialize)this.buttonSplitPanel).EndInit();
        this.buttonSplitPanel.ResumeLayout(false);
        ((ISupportInitialize)this.CancelBtn).EndInit();
        ((ISupportInitialize)this.TOExportBtn).EndInit();
        ((ISupportInitialize)this).EndInit();
        this.ResumeLayout(false);
    }
}
