/*
 * Shows a map on which the user drags out a rectangle, then fills read-only boxes with its corner
 * latitudes and longitudes and an area figure, and marks two opposite corners on a shared overlay.
 * Each selection change rewrites all five boxes. The area box's TextChanged event enables or
 * disables Copy and Save, so they follow whether an area is shown. A right click with no selected
 * area clears boxes and markers, Copy puts the corner values on the clipboard, and Save writes
 * them to a text file next to an exported map image.
 */
#region Using Directives

using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

#endregion

public sealed class AreaSelectionForm : RadForm
{
    #region Constants

    /// <summary>
    /// GetAcreage scales both latitude and longitude by this single factor, so every degree counts
    /// as the same length on both axes.
    /// </summary>
    private const double METERS_PER_DEGREE_AT_EQUATOR = 111319.49079327358;
    /// <summary>
    /// GetAcreage divides its square-metre total by this, so the area box shows square kilometres.
    /// </summary>
    private const double SQUARE_METERS_PER_SQUARE_KILOMETER = 1e+06;

    #endregion

    #region Fields

    private IContainer components;
    private RadSplitContainer _mainSplitContainer;
    private SplitPanel _leftSplitPanel;
    private SplitPanel _rightSplitPanel;
    private RadSplitContainer _mapSplitContainer;
    private SplitPanel _mapSplitPanel;
    private SplitPanel _buttonSplitPanel;
    private RadButton _closeButton;
    private RadButton _saveButton;
    private RadButton _copyButton;
    private GMapControl _gMapControl;
    private RadSeparator _bottomRadSeparator;
    private RadSeparator _topRadSeparator;
    private RadTextBox _maxLongRadTextBox;
    private RadLabel _maxLongRadLabel;
    private RadTextBox _minLatRadTextBox;
    private RadLabel _minLatRadLabel;
    private RadLabel _minLongRadLabel;
    private RadLabel _maxLatRadLabel;
    private RadTextBox _acreageRadTextBox;
    private RadLabel _acreageRadLabel;
    private RadLabel _noteRadLabel;
    private RadTextBox _maxLatRadTextBox;
    private RadTextBox _minLongRadTextBox;

    /// <summary>
    /// Handed to MapInitializer on load, then emptied and refilled by the selection and right-click
    /// handlers; it holds only the current selection's two corner markers.
    /// </summary>
    private readonly GMapOverlay _selectionOverlay = new GMapOverlay(StringTable.dam(203537299));

    #endregion

    #region Constructors

    public AreaSelectionForm()
    {
        InitializeComponent();
    } //Constructor

    #endregion

    #region Event Handlers

    private void AreaSelectionForm_Load(object sender, EventArgs e)
    {
        MapInitializer.PrepareMap(_gMapControl, _selectionOverlay, true);
    }

    private void _copyButton_Click(object sender, EventArgs e)
    {
        // Corners go in the order max latitude, min longitude, min latitude, max longitude; the
        // save handler builds the same string, and the two must stay alike.
        Clipboard.SetText($"{StringTable.dam(203538031)}{_maxLatRadTextBox.Text}{StringTable.dam(203537949)}{_minLongRadTextBox.Text}{StringTable.dam(203537974)}{_minLatRadTextBox.Text}{StringTable.dam(203537954)}{_maxLongRadTextBox.Text}");
    }

    private void _saveButton_Click(object sender, EventArgs e)
    {
        // Nothing is written unless the image export reports success, and its file name is reused
        // with a new extension for the corner text.
        if (MapImageExporter.SaveMapImage(_gMapControl, out var fileName))
        {
            var latLongString = $"{StringTable.dam(203538031)}{_maxLatRadTextBox.Text}{StringTable.dam(203537949)}{_minLongRadTextBox.Text}{StringTable.dam(203537974)}{_minLatRadTextBox.Text}{StringTable.dam(203537954)}{_maxLongRadTextBox.Text}";
            // Any failure while writing the text file is caught and reported in a warning box
            // rather than leaving the handler with an exception.
            try
            {
                File.WriteAllText(Path.ChangeExtension(fileName, StringTable.dam(203536545)), latLongString);
                _ = MessageBox.Show(StringTable.dam(203536468), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                _ = MessageBox.Show(StringTable.dam(203536461), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }

    private void _closeButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Selection.Lat and Lng are the top-left corner; subtracting HeightLat and adding WidthLng
    /// gives the bottom-right. From 10,20 with height 2 and width 3, the boxes read max lat 10, min
    /// long 20, min lat 8, max long 23.
    /// </summary>
    private void _gMapControl_OnSelectionChange(RectLatLng selection, bool zoomToFit)
    {
        // Clearing first keeps only the new selection's two markers on the overlay.
        _selectionOverlay.Markers.Clear();
        var topLeftPoint = new PointLatLng(selection.Lat, selection.Lng);
        var bottomRightPoint = new PointLatLng(selection.Lat - selection.HeightLat, selection.Lng + selection.WidthLng);

        _maxLatRadTextBox.Text = topLeftPoint.Lat.ToString();
        _minLongRadTextBox.Text = topLeftPoint.Lng.ToString();
        _minLatRadTextBox.Text = bottomRightPoint.Lat.ToString();
        _maxLongRadTextBox.Text = bottomRightPoint.Lng.ToString();
        // Setting the area text fires EnableButtons, which turns Copy and Save on.
        _acreageRadTextBox.Text = GetAcreage(selection).ToString(StringTable.dam(203538399));

        GMarkerGoogle topLeftMarker = new(topLeftPoint, MarkerIconProvider.GetTopLeftIcon()) { ToolTipText = string.Format(StringTable.dam(203536504), topLeftPoint.Lat, topLeftPoint.Lng) };
        topLeftMarker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
        _selectionOverlay.Markers.Add(topLeftMarker);

        GMarkerGoogle bottomRightMarker = new(bottomRightPoint, MarkerIconProvider.GetBottomRightIcon()) { ToolTipText = string.Format(StringTable.dam(203536504), bottomRightPoint.Lat, bottomRightPoint.Lng) };
        bottomRightMarker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
        _selectionOverlay.Markers.Add(bottomRightMarker);
    }

    private void _gMapControl_MouseClick(object sender, MouseEventArgs e)
    {
        if (e.Button is MouseButtons.Right)
        {
            // A right click that leaves a selection in place changes nothing. Here the buttons are
            // disabled directly, and emptying the area text also runs EnableButtons.
            if (_gMapControl.SelectedArea.IsEmpty)
            {
                _selectionOverlay.Markers.Clear();
                _maxLatRadTextBox.Text = string.Empty;
                _minLongRadTextBox.Text = string.Empty;
                _maxLongRadTextBox.Text = string.Empty;
                _minLatRadTextBox.Text = string.Empty;
                _acreageRadTextBox.Text = string.Empty;
                _copyButton.Enabled = false;
                _saveButton.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Returns square kilometres, not acres. The corners are listed in ring order (top-left,
    /// top-right, bottom-right, bottom-left), scaled to metres and summed with the shoelace
    /// formula. A 1° by 1° box gives about 111319.49² ≈ 12,392,029,000 m², so 12392.
    /// </summary>
    private double GetAcreage(RectLatLng selection)
    {
        var zeroLatZeroLong = new PointLatLng(selection.Lat, selection.Lng);
        var bottomLeft = new PointLatLng(selection.Lat - selection.HeightLat, selection.Lng);
        var topRight = new PointLatLng(selection.Lat, selection.Lng + selection.WidthLng);
        var bottomRight = new PointLatLng(selection.Lat - selection.HeightLat, selection.Lng + selection.WidthLng);

        List<PointLatLng> pointList = new(4)
        {
            zeroLatZeroLong,
            topRight,
            bottomRight,
            bottomLeft
        };

        var convertedPoints = new List<PointLatLng>();
        foreach (var pointLatLng in pointList)
        {
            // Scaled longitude is stored in Lat and scaled latitude in Lng. Swapping the axes only
            // flips the sign of the shoelace sum, which Math.Abs removes.
            var convertedPoint = new PointLatLng(pointLatLng.Lng * METERS_PER_DEGREE_AT_EQUATOR, pointLatLng.Lat * METERS_PER_DEGREE_AT_EQUATOR);
            convertedPoints.Add(convertedPoint);
        }

        // Repeating the first point closes the ring, so Take(Count - 1) yields four edges,
        // including the one from bottom-left back to top-left.
        convertedPoints.Add(convertedPoints[0]);

        // Shoelace formula: http://en.wikipedia.org/wiki/Shoelace_formula
        var squareMeters = Math.Abs(convertedPoints.Take(convertedPoints.Count - 1).Select((p, i) => (convertedPoints[i + 1].Lat - p.Lat) * (convertedPoints[i + 1].Lng + p.Lng)).Sum() / 2);

        return squareMeters / SQUARE_METERS_PER_SQUARE_KILOMETER;
    }

    /// <summary>
    /// This is the area box's TextChanged handler: any non-empty text enables both buttons, and
    /// empty text disables them.
    /// </summary>
    private void EnableButtons(object sender, EventArgs e)
    {
        var enableState = !string.IsNullOrEmpty(_acreageRadTextBox.Text);

        _copyButton.Enabled = enableState;
        _saveButton.Enabled = enableState;
    }
    #endregion

    #region Designer

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Each BeginInit and SuspendLayout is matched by an EndInit and ResumeLayout at the end. Save
    /// and Copy start disabled, and Close is the CancelButton, so Escape closes the form. The map's
    /// selection and click events and the area box's TextChanged are wired here.
    /// </summary>
    private void InitializeComponent()
    {
        _mainSplitContainer = new RadSplitContainer();
        _leftSplitPanel = new SplitPanel();
        _minLongRadTextBox = new RadTextBox();
        _maxLatRadTextBox = new RadTextBox();
        _noteRadLabel = new RadLabel();
        _acreageRadTextBox = new RadTextBox();
        _acreageRadLabel = new RadLabel();
        _bottomRadSeparator = new RadSeparator();
        _topRadSeparator = new RadSeparator();
        _maxLongRadTextBox = new RadTextBox();
        _maxLongRadLabel = new RadLabel();
        _minLatRadTextBox = new RadTextBox();
        _minLatRadLabel = new RadLabel();
        _minLongRadLabel = new RadLabel();
        _maxLatRadLabel = new RadLabel();
        _rightSplitPanel = new SplitPanel();
        _mapSplitContainer = new RadSplitContainer();
        _mapSplitPanel = new SplitPanel();
        _gMapControl = new GMapControl();
        _buttonSplitPanel = new SplitPanel();
        _closeButton = new RadButton();
        _saveButton = new RadButton();
        _copyButton = new RadButton();
        ((ISupportInitialize)_mainSplitContainer).BeginInit();
        _mainSplitContainer.SuspendLayout();
        ((ISupportInitialize)_leftSplitPanel).BeginInit();
        _leftSplitPanel.SuspendLayout();
        ((ISupportInitialize)_minLongRadTextBox).BeginInit();
        ((ISupportInitialize)_maxLatRadTextBox).BeginInit();
        ((ISupportInitialize)_noteRadLabel).BeginInit();
        ((ISupportInitialize)_acreageRadTextBox).BeginInit();
        ((ISupportInitialize)_acreageRadLabel).BeginInit();
        ((ISupportInitialize)_bottomRadSeparator).BeginInit();
        ((ISupportInitialize)_topRadSeparator).BeginInit();
        ((ISupportInitialize)_maxLongRadTextBox).BeginInit();
        ((ISupportInitialize)_maxLongRadLabel).BeginInit();
        ((ISupportInitialize)_minLatRadTextBox).BeginInit();
        ((ISupportInitialize)_minLatRadLabel).BeginInit();
        ((ISupportInitialize)_minLongRadLabel).BeginInit();
        ((ISupportInitialize)_maxLatRadLabel).BeginInit();
        ((ISupportInitialize)_rightSplitPanel).BeginInit();
        _rightSplitPanel.SuspendLayout();
        ((ISupportInitialize)_mapSplitContainer).BeginInit();
        _mapSplitContainer.SuspendLayout();
        ((ISupportInitialize)_mapSplitPanel).BeginInit();
        _mapSplitPanel.SuspendLayout();
        ((ISupportInitialize)_buttonSplitPanel).BeginInit();
        _buttonSplitPanel.SuspendLayout();
        ((ISupportInitialize)_closeButton).BeginInit();
        ((ISupportInitialize)_saveButton).BeginInit();
        ((ISupportInitialize)_copyButton).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        SuspendLayout();
        //
        // _mainSplitContainer
        //
        _mainSplitContainer.Controls.Add(_leftSplitPanel);
        _mainSplitContainer.Controls.Add(_rightSplitPanel);
        _mainSplitContainer.Dock = DockStyle.Fill;
        _mainSplitContainer.Location = new Point(0, 0);
        _mainSplitContainer.Name = StringTable.dam(203542672);
        _mainSplitContainer.RootElement.MinSize = new Size(0, 0);
        _mainSplitContainer.Size = new Size(1016, 738);
        _mainSplitContainer.TabIndex = 0;
        _mainSplitContainer.TabStop = false;
        _mainSplitContainer.Text = StringTable.dam(203542672);
        //
        // _leftSplitPanel
        //
        _leftSplitPanel.Controls.Add(_minLongRadTextBox);
        _leftSplitPanel.Controls.Add(_maxLatRadTextBox);
        _leftSplitPanel.Controls.Add(_noteRadLabel);
        _leftSplitPanel.Controls.Add(_acreageRadTextBox);
        _leftSplitPanel.Controls.Add(_acreageRadLabel);
        _leftSplitPanel.Controls.Add(_bottomRadSeparator);
        _leftSplitPanel.Controls.Add(_topRadSeparator);
        _leftSplitPanel.Controls.Add(_maxLongRadTextBox);
        _leftSplitPanel.Controls.Add(_maxLongRadLabel);
        _leftSplitPanel.Controls.Add(_minLatRadTextBox);
        _leftSplitPanel.Controls.Add(_minLatRadLabel);
        _leftSplitPanel.Controls.Add(_minLongRadLabel);
        _leftSplitPanel.Controls.Add(_maxLatRadLabel);
        _leftSplitPanel.ImeMode = ImeMode.On;
        _leftSplitPanel.Location = new Point(0, 0);
        _leftSplitPanel.Name = StringTable.dam(203542665);
        _leftSplitPanel.RootElement.MinSize = new Size(180, 700);
        _leftSplitPanel.Size = new Size(180, 738);
        _leftSplitPanel.SizeInfo.AbsoluteSize = new Size(180, 700);
        _leftSplitPanel.SizeInfo.AutoSizeScale = new SizeF(-0.3191699f, 0f);
        _leftSplitPanel.SizeInfo.MinimumSize = new Size(180, 700);
        _leftSplitPanel.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
        _leftSplitPanel.SizeInfo.SplitterCorrection = new Size(-323, 0);
        _leftSplitPanel.TabIndex = 0;
        _leftSplitPanel.TabStop = false;
        _leftSplitPanel.Text = StringTable.dam(203542665);
        //
        // _minLongRadTextBox
        //
        _minLongRadTextBox.Location = new Point(14, 79);
        _minLongRadTextBox.Name = StringTable.dam(203538372);
        _minLongRadTextBox.ReadOnly = true;
        _minLongRadTextBox.Size = new Size(152, 20);
        _minLongRadTextBox.TabIndex = 3;
        //
        // _maxLatRadTextBox
        //
        _maxLatRadTextBox.Location = new Point(14, 33);
        _maxLatRadTextBox.Name = StringTable.dam(203538416);
        _maxLatRadTextBox.ReadOnly = true;
        _maxLatRadTextBox.Size = new Size(152, 20);
        _maxLatRadTextBox.TabIndex = 1;
        //
        // _noteRadLabel
        //
        _noteRadLabel.AutoSize = false;
        _noteRadLabel.ForeColor = Color.Red;
        _noteRadLabel.Location = new Point(7, 315);
        _noteRadLabel.Name = StringTable.dam(203536757);
        _noteRadLabel.Size = new Size(166, 36);
        _noteRadLabel.TabIndex = 12;
        _noteRadLabel.Text = StringTable.dam(203538415);
        _noteRadLabel.TextAlignment = ContentAlignment.TopCenter;
        //
        // _acreageRadTextBox
        //
        _acreageRadTextBox.Location = new Point(14, 268);
        _acreageRadTextBox.Name = StringTable.dam(203538349);
        _acreageRadTextBox.ReadOnly = true;
        _acreageRadTextBox.Size = new Size(152, 20);
        _acreageRadTextBox.TabIndex = 11;
        _acreageRadTextBox.TextChanged += EnableButtons;
        //
        // _acreageRadLabel
        //
        _acreageRadLabel.Location = new Point(14, 247);
        _acreageRadLabel.Name = StringTable.dam(203536709);
        _acreageRadLabel.Size = new Size(60, 18);
        _acreageRadLabel.TabIndex = 10;
        _acreageRadLabel.Text = StringTable.dam(203538271);
        //
        // _bottomRadSeparator
        //
        _bottomRadSeparator.Location = new Point(14, 231);
        _bottomRadSeparator.Name = StringTable.dam(203538252);
        _bottomRadSeparator.Size = new Size(152, 10);
        _bottomRadSeparator.TabIndex = 9;
        _bottomRadSeparator.Text = StringTable.dam(203538252);
        //
        // _topRadSeparator
        //
        _topRadSeparator.Location = new Point(14, 112);
        _topRadSeparator.Name = StringTable.dam(203538296);
        _topRadSeparator.Size = new Size(152, 10);
        _topRadSeparator.TabIndex = 4;
        _topRadSeparator.Text = StringTable.dam(203538296);
        //
        // _maxLongRadTextBox
        //
        _maxLongRadTextBox.Location = new Point(14, 200);
        _maxLongRadTextBox.Name = StringTable.dam(203538196);
        _maxLongRadTextBox.ReadOnly = true;
        _maxLongRadTextBox.Size = new Size(152, 20);
        _maxLongRadTextBox.TabIndex = 8;
        //
        // _maxLongRadLabel
        //
        _maxLongRadLabel.Location = new Point(14, 178);
        _maxLongRadLabel.Name = StringTable.dam(203542624);
        _maxLongRadLabel.Size = new Size(66, 18);
        _maxLongRadLabel.TabIndex = 7;
        _maxLongRadLabel.Text = StringTable.dam(203538176);
        //
        // _minLatRadTextBox
        //
        _minLatRadTextBox.Location = new Point(14, 153);
        _minLatRadTextBox.Name = StringTable.dam(203538238);
        _minLatRadTextBox.ReadOnly = true;
        _minLatRadTextBox.Size = new Size(152, 20);
        _minLatRadTextBox.TabIndex = 6;
        //
        // _minLatRadLabel
        //
        _minLatRadLabel.Location = new Point(14, 132);
        _minLatRadLabel.Name = StringTable.dam(203543925);
        _minLatRadLabel.Size = new Size(56, 18);
        _minLatRadLabel.TabIndex = 5;
        _minLatRadLabel.Text = StringTable.dam(203538221);
        //
        // _minLongRadLabel
        //
        _minLongRadLabel.Location = new Point(14, 58);
        _minLongRadLabel.Name = StringTable.dam(203539724);
        _minLongRadLabel.Size = new Size(67, 18);
        _minLongRadLabel.TabIndex = 2;
        _minLongRadLabel.Text = StringTable.dam(203537626);
        //
        // _maxLatRadLabel
        //
        _maxLatRadLabel.Location = new Point(14, 12);
        _maxLatRadLabel.Name = StringTable.dam(203539758);
        _maxLatRadLabel.Size = new Size(57, 18);
        _maxLatRadLabel.TabIndex = 0;
        _maxLatRadLabel.Text = StringTable.dam(203537608);
        //
        // _rightSplitPanel
        //
        _rightSplitPanel.Controls.Add(_mapSplitContainer);
        _rightSplitPanel.Location = new Point(184, 0);
        _rightSplitPanel.Name = StringTable.dam(203542610);
        _rightSplitPanel.RootElement.MinSize = new Size(0, 0);
        _rightSplitPanel.Size = new Size(832, 738);
        _rightSplitPanel.SizeInfo.AutoSizeScale = new SizeF(0.3191699f, 0f);
        _rightSplitPanel.SizeInfo.SplitterCorrection = new Size(323, 0);
        _rightSplitPanel.TabIndex = 1;
        _rightSplitPanel.TabStop = false;
        _rightSplitPanel.Text = StringTable.dam(203542610);
        //
        // _mapSplitContainer
        //
        _mapSplitContainer.Controls.Add(_mapSplitPanel);
        _mapSplitContainer.Controls.Add(_buttonSplitPanel);
        _mapSplitContainer.Dock = DockStyle.Fill;
        _mapSplitContainer.Location = new Point(0, 0);
        _mapSplitContainer.Name = StringTable.dam(203538078);
        _mapSplitContainer.Orientation = Orientation.Horizontal;
        _mapSplitContainer.RootElement.MinSize = new Size(0, 0);
        _mapSplitContainer.Size = new Size(832, 738);
        _mapSplitContainer.TabIndex = 0;
        _mapSplitContainer.TabStop = false;
        _mapSplitContainer.Text = StringTable.dam(203538078);
        //
        // _mapSplitPanel
        //
        _mapSplitPanel.Controls.Add(_gMapControl);
        _mapSplitPanel.Location = new Point(0, 0);
        _mapSplitPanel.Name = StringTable.dam(203538103);
        _mapSplitPanel.RootElement.MinSize = new Size(829, 683);
        _mapSplitPanel.Size = new Size(832, 683);
        _mapSplitPanel.SizeInfo.AbsoluteSize = new Size(829, 683);
        _mapSplitPanel.SizeInfo.AutoSizeScale = new SizeF(0f, 0.4305177f);
        _mapSplitPanel.SizeInfo.MinimumSize = new Size(829, 683);
        _mapSplitPanel.SizeInfo.SplitterCorrection = new Size(0, 316);
        _mapSplitPanel.TabIndex = 0;
        _mapSplitPanel.TabStop = false;
        _mapSplitPanel.Text = StringTable.dam(203538103);
        //
        // _gMapControl
        //
        _gMapControl.Bearing = 0f;
        _gMapControl.CanDragMap = true;
        _gMapControl.Dock = DockStyle.Fill;
        _gMapControl.EmptyTileColor = Color.Navy;
        _gMapControl.GrayScaleMode = false;
        _gMapControl.HelperLineOption = HelperLineOptions.DontShow;
        _gMapControl.LevelsKeepInMemmory = 5;
        _gMapControl.Location = new Point(0, 0);
        _gMapControl.MarkersEnabled = true;
        _gMapControl.MaxZoom = 2;
        _gMapControl.MinZoom = 2;
        _gMapControl.MouseWheelZoomType = MouseWheelZoomType.MousePositionAndCenter;
        _gMapControl.Name = StringTable.dam(203538085);
        _gMapControl.NegativeMode = false;
        _gMapControl.PolygonsEnabled = true;
        _gMapControl.RetryLoadTile = 0;
        _gMapControl.RoutesEnabled = true;
        _gMapControl.ScaleMode = ScaleModes.Integer;
        _gMapControl.SelectedAreaFillColor = Color.FromArgb(33, 65, 105, 225);
        _gMapControl.ShowTileGridLines = false;
        _gMapControl.Size = new Size(832, 683);
        _gMapControl.TabIndex = 0;
        _gMapControl.Zoom = 0d;
        _gMapControl.OnSelectionChange += _gMapControl_OnSelectionChange;
        _gMapControl.MouseClick += _gMapControl_MouseClick;
        //
        // _buttonSplitPanel
        //
        _buttonSplitPanel.Controls.Add(_closeButton);
        _buttonSplitPanel.Controls.Add(_saveButton);
        _buttonSplitPanel.Controls.Add(_copyButton);
        _buttonSplitPanel.Location = new Point(0, 687);
        _buttonSplitPanel.Name = StringTable.dam(203538091);
        _buttonSplitPanel.RootElement.MinSize = new Size(829, 51);
        _buttonSplitPanel.Size = new Size(832, 51);
        _buttonSplitPanel.SizeInfo.AbsoluteSize = new Size(829, 51);
        _buttonSplitPanel.SizeInfo.AutoSizeScale = new SizeF(0f, -0.4305177f);
        _buttonSplitPanel.SizeInfo.MinimumSize = new Size(829, 51);
        _buttonSplitPanel.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
        _buttonSplitPanel.SizeInfo.SplitterCorrection = new Size(0, -316);
        _buttonSplitPanel.TabIndex = 0;
        _buttonSplitPanel.TabStop = false;
        _buttonSplitPanel.Text = StringTable.dam(203538091);
        //
        // _closeButton
        //
        _closeButton.Anchor = AnchorStyles.Bottom;
        _closeButton.DialogResult = DialogResult.Cancel;
        _closeButton.Location = new Point(469, 13);
        _closeButton.Name = StringTable.dam(203544123);
        _closeButton.Size = new Size(89, 24);
        _closeButton.TabIndex = 2;
        _closeButton.Text = StringTable.dam(203544106);
        _closeButton.Click += _closeButton_Click;
        //
        // _saveButton
        //
        _saveButton.Anchor = AnchorStyles.Bottom;
        _saveButton.Enabled = false;
        _saveButton.Location = new Point(372, 13);
        _saveButton.Name = StringTable.dam(203544008);
        _saveButton.Size = new Size(89, 24);
        _saveButton.TabIndex = 1;
        _saveButton.Text = StringTable.dam(203544058);
        _saveButton.Click += _saveButton_Click;
        //
        // _copyButton
        //
        _copyButton.Anchor = AnchorStyles.Bottom;
        _copyButton.Enabled = false;
        _copyButton.Location = new Point(275, 13);
        _copyButton.Name = StringTable.dam(203539617);
        _copyButton.Size = new Size(89, 24);
        _copyButton.TabIndex = 0;
        _copyButton.Text = StringTable.dam(203539539);
        _copyButton.Click += _copyButton_Click;
        //
        // AreaSelectionForm
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = _closeButton;
        ClientSize = new Size(1016, 738);
        Controls.Add(_mainSplitContainer);
        MinimizeBox = false;
        MinimumSize = new Size(960, 720);
        Name = StringTable.dam(203537657);
        RootElement.ApplyShapeToControl = true;
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringTable.dam(203537554);
        ThemeName = StringTable.dam(203544548);
        WindowState = FormWindowState.Maximized;
        Load += AreaSelectionForm_Load;
        ((ISupportInitialize)_mainSplitContainer).EndInit();
        _mainSplitContainer.ResumeLayout(false);
        ((ISupportInitialize)_leftSplitPanel).EndInit();
        _leftSplitPanel.ResumeLayout(false);
        _leftSplitPanel.PerformLayout();
        ((ISupportInitialize)_minLongRadTextBox).EndInit();
        ((ISupportInitialize)_maxLatRadTextBox).EndInit();
        ((ISupportInitialize)_noteRadLabel).EndInit();
        ((ISupportInitialize)_acreageRadTextBox).EndInit();
        ((ISupportInitialize)_acreageRadLabel).EndInit();
        ((ISupportInitialize)_bottomRadSeparator).EndInit();
        ((ISupportInitialize)_topRadSeparator).EndInit();
        ((ISupportInitialize)_maxLongRadTextBox).EndInit();
        ((ISupportInitialize)_maxLongRadLabel).EndInit();
        ((ISupportInitialize)_minLatRadTextBox).EndInit();
        ((ISupportInitialize)_minLatRadLabel).EndInit();
        ((ISupportInitialize)_minLongRadLabel).EndInit();
        ((ISupportInitialize)_maxLatRadLabel).EndInit();
        ((ISupportInitialize)_rightSplitPanel).EndInit();
        _rightSplitPanel.ResumeLayout(false);
        ((ISupportInitialize)_mapSplitContainer).EndInit();
        _mapSplitContainer.ResumeLayout(false);
        ((ISupportInitialize)_mapSplitPanel).EndInit();
        _mapSplitPanel.ResumeLayout(false);
        ((ISupportInitialize)_buttonSplitPanel).EndInit();
        _buttonSplitPanel.ResumeLayout(false);
        ((ISupportInitialize)_closeButton).EndInit();
        ((ISupportInitialize)_saveButton).EndInit();
        ((ISupportInitialize)_copyButton).EndInit();
        ((ISupportInitialize)this).EndInit();
        ResumeLayout(false);
    }

    #endregion
}
