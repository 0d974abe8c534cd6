/*
 * Dialog where the user drags a rectangle on a map to pick an area, with zoom and pan passed in by
 * the caller. On Load it adds a selection layer and a rectangle-select behavior. When a selection
 * completes, its north-west and south-east corners go into read-only boxes, and OK is enabled only
 * if the area lies inside fixed latitude and longitude limits. An empty selection clears
 * everything. OK returns the rounded bounds through Tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Map;

public sealed class MapPickerForm : RadForm
{
    private MapLayer selectionLayer;
    private SizeL panOffset;
    private int zoomLevel;
    private IContainer components;
    private RadSplitContainer splitContainer;
    private SplitPanel mapPanel;
    private RadMap map;
    private SplitPanel bottomPanel;
    private RadTextBox southEastTextBox;
    private RadTextBox northWestTextBox;
    private RadLabel southEastLabel;
    private RadLabel northWestLabel;
    private RadButton cancelButton;
    private RadButton okButton;
    private RadLabel hintLabel;

    public MapPickerForm(SizeL offset, int zoom)
    {
        InitializeComponent();
        panOffset = offset;
        zoomLevel = zoom;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        // Fixing the splitter keeps the bottom strip of coordinates and buttons at its designed
        // height.
        splitContainer.Splitters[0].Fixed = true;
        MapExtensions.ConfigureMap(map);
        selectionLayer = new MapLayer();
        map.Layers.Add(selectionLayer);
        {
            var withBlock = new RectangleSelectBehavior(selectionLayer);
            withBlock.AddSelectionCompletedHandler(() =>
            {
                var bounds = selectionLayer.Overlays[0].GeographicBounds;
                northWestTextBox.Text = string.Format(Strings.dij(1739843213), bounds.North, bounds.West);
                southEastTextBox.Text = string.Format(Strings.dij(1739843213), bounds.South, bounds.East);
                // Every edge must lie within latitude 6.75–37.5 and longitude 68.1167–97.4167; for
                // example N 28.6, S 12.9, W 77.2, E 80.3 passes, but E 100 disables OK and shows a
                // warning.
                var inside = bounds.North >= 6.75 && bounds.North <= 37.5 && bounds.South >= 6.75 && bounds.South <= 37.5 && bounds.East >= 68.1167 && bounds.East <= 97.4167 && bounds.West >= 68.1167 && bounds.West <= 97.4167;
                if (inside)
                {
                    okButton.Enabled = true;
                }
                else
                {
                    okButton.Enabled = false;
                    UiHelper.ShowWarning(Strings.dij(1739843308));
                }
            });
            withBlock.AddEmptySelectionHandler(ClearSelection);
            map.InputBehavior = withBlock;
        }

        // The caller's view is applied last, once the map is configured and the behavior attached.
        map.Zoom(zoomLevel);
        map.Pan(panOffset.Width, panOffset.Height);
    }

    private void ClearSelection()
    {
        okButton.Enabled = false;
        northWestTextBox.Text = string.Empty;
        southEastTextBox.Text = string.Empty;
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        // Overlay 0 exists here because OK is enabled only after a selection has completed and
        // passed the bounds check.
        var bounds = selectionLayer.Overlays[0].GeographicBounds;
        // Coordinates are rounded to five decimals, e.g. 28.6139391 becomes 28.61394, and passed
        // as north, west, south, east.
        Tag = new RectangleG(Math.Round(bounds.North, 5), Math.Round(bounds.West, 5), Math.Round(bounds.South, 5), Math.Round(bounds.East, 5));
        DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// The dialog closes without this handler because cancelButton carries DialogResult.Cancel and
    /// is also the form's CancelButton.
    /// </summary>
    private void OnCancelClick(object sender, EventArgs e)
    {
    }

    private void InitializeComponent()
    {
        splitContainer = new RadSplitContainer();
        mapPanel = new SplitPanel();
        map = new RadMap();
        bottomPanel = new SplitPanel();
        hintLabel = new RadLabel();
        southEastTextBox = new RadTextBox();
        northWestTextBox = new RadTextBox();
        southEastLabel = new RadLabel();
        northWestLabel = new RadLabel();
        cancelButton = new RadButton();
        okButton = new RadButton();
        ((ISupportInitialize)splitContainer).BeginInit();
        splitContainer.SuspendLayout();
        ((ISupportInitialize)mapPanel).BeginInit();
        mapPanel.SuspendLayout();
        ((ISupportInitialize)map).BeginInit();
        ((ISupportInitialize)bottomPanel).BeginInit();
        bottomPanel.SuspendLayout();
        ((ISupportInitialize)hintLabel).BeginInit();
        ((ISupportInitialize)southEastTextBox).BeginInit();
        ((ISupportInitialize)northWestTextBox).BeginInit();
        ((ISupportInitialize)southEastLabel).BeginInit();
        ((ISupportInitialize)northWestLabel).BeginInit();
        ((ISupportInitialize)cancelButton).BeginInit();
        ((ISupportInitialize)okButton).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        SuspendLayout();

        splitContainer.Controls.Add(mapPanel);
        splitContainer.Controls.Add(bottomPanel);
        splitContainer.Dock = DockStyle.Fill;
        splitContainer.Location = new Point(0, 0);
        splitContainer.Name = Strings.dij(1739844234);
        splitContainer.Orientation = Orientation.Horizontal;
        splitContainer.RootElement.MinSize = new Size(25, 25);
        splitContainer.Size = new Size(1016, 738);
        splitContainer.TabIndex = 0;
        splitContainer.TabStop = false;

        mapPanel.Controls.Add(map);
        mapPanel.Location = new Point(0, 0);
        mapPanel.Name = Strings.dij(1739844349);
        mapPanel.RootElement.MinSize = new Size(25, 25);
        mapPanel.Size = new Size(1016, 670);
        mapPanel.SizeInfo.AutoSizeScale = new SizeF(0F, 0.4128065F);
        mapPanel.SizeInfo.SplitterCorrection = new Size(0, 303);
        mapPanel.TabIndex = 0;
        mapPanel.TabStop = false;
        mapPanel.Text = Strings.dij(1739844349);

        map.Dock = DockStyle.Fill;
        map.Location = new Point(0, 0);
        map.Name = Strings.dij(1739844402);
        map.Size = new Size(1016, 670);
        map.TabIndex = 0;

        bottomPanel.Controls.Add(hintLabel);
        bottomPanel.Controls.Add(southEastTextBox);
        bottomPanel.Controls.Add(northWestTextBox);
        bottomPanel.Controls.Add(southEastLabel);
        bottomPanel.Controls.Add(northWestLabel);
        bottomPanel.Controls.Add(cancelButton);
        bottomPanel.Controls.Add(okButton);
        bottomPanel.Location = new Point(0, 674);
        bottomPanel.Name = Strings.dij(1739843398);
        bottomPanel.RootElement.MinSize = new Size(25, 25);
        bottomPanel.Size = new Size(1016, 64);
        bottomPanel.SizeInfo.AutoSizeScale = new SizeF(0F, -0.4128065F);
        bottomPanel.SizeInfo.SplitterCorrection = new Size(0, -303);
        bottomPanel.TabIndex = 0;
        bottomPanel.TabStop = false;
        bottomPanel.Text = Strings.dij(1739843398);

        hintLabel.Font = new Font(Strings.dij(1739843265), 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        hintLabel.ForeColor = Color.Red;
        hintLabel.Location = new Point(3, 40);
        hintLabel.Name = Strings.dij(1739843280);
        hintLabel.Size = new Size(394, 21);
        hintLabel.TabIndex = 6;
        hintLabel.Text = Strings.dij(1739843104);

        southEastTextBox.Location = new Point(880, 35);
        southEastTextBox.Name = Strings.dij(1739843177);
        southEastTextBox.ReadOnly = true;
        southEastTextBox.Size = new Size(127, 20);
        southEastTextBox.TabIndex = 3;
        southEastTextBox.TextAlign = HorizontalAlignment.Center;

        northWestTextBox.Location = new Point(880, 10);
        northWestTextBox.Name = Strings.dij(1739843142);
        northWestTextBox.ReadOnly = true;
        northWestTextBox.Size = new Size(127, 20);
        northWestTextBox.TabIndex = 2;
        northWestTextBox.TextAlign = HorizontalAlignment.Center;

        southEastLabel.Location = new Point(755, 36);
        southEastLabel.Name = Strings.dij(1739843159);
        southEastLabel.Size = new Size(119, 18);
        southEastLabel.TabIndex = 5;
        southEastLabel.Text = Strings.dij(1739841959);

        northWestLabel.Location = new Point(755, 11);
        northWestLabel.Name = Strings.dij(1739842745);
        northWestLabel.Size = new Size(93, 18);
        northWestLabel.TabIndex = 4;
        northWestLabel.Text = Strings.dij(1739841979);

        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(512, 21);
        cancelButton.Name = Strings.dij(1739841939);
        cancelButton.Size = new Size(54, 24);
        cancelButton.TabIndex = 1;
        cancelButton.Text = Strings.dij(1739843332);
        cancelButton.Click += OnCancelClick;

        okButton.Enabled = false;
        okButton.Location = new Point(450, 21);
        okButton.Name = Strings.dij(1739842018);
        okButton.Size = new Size(54, 24);
        okButton.TabIndex = 0;
        okButton.Text = Strings.dij(1739842034);
        okButton.Click += OnOkClick;

        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new Size(1016, 738);
        Controls.Add(splitContainer);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        Name = Strings.dij(1739841991);
        RootElement.ApplyShapeToControl = true;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = Strings.dij(1739844115);
        Load += OnFormLoad;

        ((ISupportInitialize)splitContainer).EndInit();
        splitContainer.ResumeLayout(false);
        ((ISupportInitialize)mapPanel).EndInit();
        mapPanel.ResumeLayout(false);
        ((ISupportInitialize)map).EndInit();
        ((ISupportInitialize)bottomPanel).EndInit();
        bottomPanel.ResumeLayout(false);
        bottomPanel.PerformLayout();
        ((ISupportInitialize)hintLabel).EndInit();
        ((ISupportInitialize)southEastTextBox).EndInit();
        ((ISupportInitialize)northWestTextBox).EndInit();
        ((ISupportInitialize)southEastLabel).EndInit();
        ((ISupportInitialize)northWestLabel).EndInit();
        ((ISupportInitialize)cancelButton).EndInit();
        ((ISupportInitialize)okButton).EndInit();
        ((ISupportInitialize)this).EndInit();
        ResumeLayout(false);
    }
}
