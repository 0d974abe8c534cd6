/*
 * Lets the user pick two points on a map and shows the distance between them in metres and
 * kilometres. A click with MeasureEnabled false replaces every marker with a new origin marker and
 * writes its coordinates. Once the origin latitude box has text, the toggle unlocks; switching it
 * on sends later clicks to the destination branch. That branch swaps the single destination marker
 * and computes the distance from StartMarker with GeoCoordinate.GetDistanceTo. Filling the metre
 * box enables Copy and Save; switching the toggle off clears markers and boxes, which disables
 * those buttons and the toggle again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

using System.Device.Location;
using System.Drawing;

public sealed class MeasureForm : RadForm
{
	/// <summary>
	/// Set by each origin click and read by each destination click as the point the distance is
	/// measured from.
	/// </summary>
	public GMarkerGoogle StartMarker;

	/// <summary>
	/// The current destination marker, removed from the overlay before the next one is added so
	/// that at most one destination is shown.
	/// </summary>
	public GMarkerGoogle EndMarker;

	/// <summary>
	/// Chooses the branch of GMap_MouseClick: false places the origin, true places the destination
	/// and measures.
	/// </summary>
	public bool MeasureEnabled;

	private IContainer components;

	private RadSplitContainer RadSplitContainer1;

	private SplitPanel SplitPanel1;

	private SplitPanel SplitPanel2;

	private RadSplitContainer RadSplitContainer2;

	private SplitPanel SplitPanel3;

	private SplitPanel SplitPanel4;

	private RadButton RadButtonCancel;

	private RadButton RadButtonSave;

	private RadButton RadButtonCopy;

	private GMapControl GMap;

	private RadGroupBox RadGroupBoxDistance;

	private RadTextBox RadTextBoxDistanceKm;

	private RadLabel RadLabel7;

	private RadTextBox RadTextBoxDistanceM;

	private RadLabel RadLabel6;

	private RadGroupBox RadGroupBoxDestination;

	private RadTextBox RadTextBoxLngDest;

	private RadLabel RadLabel4;

	private RadTextBox RadTextBoxLatDest;

	private RadLabel RadLabel3;

	private RadGroupBox RadGroupBoxOrigin;

	private RadToggleButton RadToggleButtonReferenceMode;

	private RadTextBox RadTextBoxLngOrigin;

	private RadLabel RadLabel2;

	private RadTextBox RadTextBoxLatOrigin;

	private RadLabel RadLabel1;

	/// <summary>
	/// Holds every marker this form draws; it is handed to MapInitializer together with the map.
	/// </summary>
	private GMapOverlay overlay = new GMapOverlay("A");

    public MeasureForm()
	{
		InitializeComponent();
		// Runs after InitializeComponent because GMap is only created there.
		MapInitializer.InitializeMap(GMap, overlay, true);
	}

	private void RadButtonCopy_Click(object sender, EventArgs e)
	{
		// Copy to clipboard with user friendly message.
		Clipboard.SetText(string.Format("Latitude origem: {0}\nLongitude origem: {1}\n\nLatitude destino: {2}\nLongitude destino: {3}\n\nAs coordenadas de destino estão a {4} m. ou {5} km. de distância das coordenadas de origem.",
			RadTextBoxLatOrigin.Text, RadTextBoxLngOrigin.Text, RadTextBoxLatDest.Text, RadTextBoxLngDest.Text, RadTextBoxDistanceM.Text, RadTextBoxDistanceKm.Text));
	}

	private void RadButtonSave_Click(object sender, EventArgs e)
	{
		// Continues only when the image export reports success, giving the image path in f.
		if (MapImageExporter.SaveMapImage(GMap, out var f))
		{
			// The text to save.
			string text = "Latitude origem: " + RadTextBoxLatOrigin.Text + "\nLongitude origem: " + RadTextBoxLngOrigin.Text + "\n\nLatitude destino: " + RadTextBoxLatDest.Text + "\nLongitude destino: " + RadTextBoxLngDest.Text + "\n\nAs coordenadas de destino estão a " + RadTextBoxDistanceM.Text + " m. de distância das coordenadas de origem.";
			// Writing.
			try
			{
				// The text goes next to the image with its extension swapped, so an image saved as
				// mapa.png gets mapa.txt.
				File.WriteAllText(Path.ChangeExtension(f, ".txt"), text);
				MessageBox.Show("O ficheiro foi guardado com sucesso.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch
			{
				// Any write exception ends here and is only reported with a message box.
				MessageBox.Show("Não foi possível guardar o ficheiro.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}

	private void RadButtonCancel_Click(object sender, EventArgs e)
	{
		// User friendly closing.
		Close();
	}

	/// <summary>
	/// Turns the pixel position of the click into map latitude and longitude before either branch
	/// uses it.
	/// </summary>
	private void GMap_MouseClick(object sender, MouseEventArgs e)
	{
		// Gets the clicked point coodinates.
		PointLatLng point = GMap.FromLocalToLatLng(e.X, e.Y);

		// If toggle is off when marking the origin coordinates.
		if (!MeasureEnabled)
		{
			// Clear all markers in the overlay.
			overlay.Markers.Clear();

			// Declare the marker.
			GMarkerGoogle marker;
			
			// Put new marker with the point coordinates and set the ToolTipText.
			marker = new GMarkerGoogle(point, MarkerIconProvider.GetStartIcon()) { ToolTipText = string.Format("Ponto: {0}, {1}", point.Lat, point.Lng) };
			// Set the ToolTipMode to show on mouse over.
			marker.ToolTipMode = MarkerTooltipMode.OnMouseOver;
			// Add it to the map.
			overlay.Markers.Add(marker);
			// Set the referenciated marker to be the origin one.
			StartMarker = marker;
			// Write the origin coordinates in the respective groupBox.
			RadTextBoxLatOrigin.Text = point.Lat.ToString();
			// Filling the latitude box fires RadTextBoxLatOrigin_TextChanged, which enables the
			// toggle.
			RadTextBoxLngOrigin.Text = point.Lng.ToString();
		}
		// If toggle is on when marking the destination coordinates.
        else
        {
            // If there is already a marker put. Remove it since there is only one destination point at a time.
            if (EndMarker != null)
            {
                // Removing before adding keeps a single destination on the map.
                overlay.Markers.Remove(EndMarker);
            }

            // Gets the new marker as in the block above.
            GMarkerGoogle marker = new GMarkerGoogle(point, MarkerIconProvider.GetEndIcon()){ToolTipText = string.Format("Ponto: {0}, {1}", point.Lat, point.Lng)};
            marker.ToolTipMode = MarkerTooltipMode.OnMouseOver;

            overlay.Markers.Add(marker);
            EndMarker = marker;
            // Writes the coordinates in the destinations groupBox.
            RadTextBoxLatDest.Text = point.Lat.ToString();
            RadTextBoxLngDest.Text = point.Lng.ToString();

            // Declares two GeoCoordinate for each markers.
            GeoCoordinate destination = new GeoCoordinate(StartMarker.Position.Lat, StartMarker.Position.Lng);
            GeoCoordinate src = new GeoCoordinate(point.Lat, point.Lng);

            // Calculates the distance from the origin to de destination in meters.
            double distanceM = destination.GetDistanceTo(src);

            // Writes the distance from the meters parsed and divided by 1000 in the Km field.
            RadTextBoxDistanceM.Text = distanceM.ToString("0.##");
            // The format "0.##" keeps up to two decimals and drops trailing zeros, so 1234.567 m
            // shows 1234.57 and 1.23 km, and 1500 m shows 1500 and 1.5 km.
            RadTextBoxDistanceKm.Text = (distanceM / 1000.0).ToString("0.##");
        }
	}

	/// <summary>
	/// On switches clicks to destination mode; Off resets the whole measurement.
	/// </summary>
	private void RadToggleButtonReferenceMode_ToggleStateChanged(object sender, StateChangedEventArgs e)
	{
		if (e.ToggleState == ToggleState.On)
		{
			MeasureEnabled = true;
			RadToggleButtonReferenceMode.Text = "Auto";
		}
		else
		{
			MeasureEnabled = false;
			// Clearing the boxes below fires both TextChanged handlers, which disable the toggle
			// and the Copy and Save buttons until a new origin is placed.
			overlay.Markers.Clear();
			RadToggleButtonReferenceMode.Text = "Manual";
			RadTextBoxLatOrigin.Text = string.Empty;
			RadTextBoxLngOrigin.Text = string.Empty;
			RadTextBoxLatDest.Text = string.Empty;
			RadTextBoxLngDest.Text = string.Empty;
			RadTextBoxDistanceM.Text = string.Empty;
			RadTextBoxDistanceKm.Text = string.Empty;
		}
	}

	/// <summary>
	/// The toggle stays unavailable until an origin has been written, so destination clicks have a
	/// StartMarker to measure from.
	/// </summary>
	private void RadTextBoxLatOrigin_TextChanged(object sender, EventArgs e)
	{
		// Only way to use toggle (need the origin marker).
        RadToggleButtonReferenceMode.Enabled = !string.IsNullOrEmpty(RadTextBoxLatOrigin.Text);
	}

	/// <summary>
	/// The metre box only holds text after a destination click, so Copy and Save require both
	/// points.
	/// </summary>
	private void RadTextBoxDistanceM_TextChanged(object sender, EventArgs e)
	{
		// Only way to use copy and save button (need the all markers).
        bool flag = !string.IsNullOrEmpty(RadTextBoxDistanceM.Text);
        RadButtonCopy.Enabled = flag;
        RadButtonSave.Enabled = flag;
	}

	[DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout: the origin, destination and distance group boxes on the left, with the
	/// map above the button row on the right. Every event handler of this form is wired here.
	/// </summary>
	private void InitializeComponent()
	{
		RadSplitContainer1 = new RadSplitContainer();
		SplitPanel1 = new SplitPanel();
		RadGroupBoxDistance = new RadGroupBox();
		RadTextBoxDistanceKm = new RadTextBox();
		RadLabel7 = new RadLabel();
		RadTextBoxDistanceM = new RadTextBox();
		RadLabel6 = new RadLabel();
		RadGroupBoxDestination = new RadGroupBox();
		RadTextBoxLngDest = new RadTextBox();
		RadLabel4 = new RadLabel();
		RadTextBoxLatDest = new RadTextBox();
		RadLabel3 = new RadLabel();
		RadGroupBoxOrigin = new RadGroupBox();
		RadToggleButtonReferenceMode = new RadToggleButton();
		RadTextBoxLngOrigin = new RadTextBox();
		RadLabel2 = new RadLabel();
		RadTextBoxLatOrigin = new RadTextBox();
		RadLabel1 = new RadLabel();
		SplitPanel2 = new SplitPanel();
		RadSplitContainer2 = new RadSplitContainer();
		SplitPanel3 = new SplitPanel();
		GMap = new GMapControl();
		SplitPanel4 = new SplitPanel();
		RadButtonCancel = new RadButton();
		RadButtonSave = new RadButton();
		RadButtonCopy = new RadButton();
		((ISupportInitialize)RadSplitContainer1).BeginInit();
		RadSplitContainer1.SuspendLayout();
		((ISupportInitialize)SplitPanel1).BeginInit();
		SplitPanel1.SuspendLayout();
		((ISupportInitialize)RadGroupBoxDistance).BeginInit();
		RadGroupBoxDistance.SuspendLayout();
		((ISupportInitialize)RadTextBoxDistanceKm).BeginInit();
		((ISupportInitialize)RadLabel7).BeginInit();
		((ISupportInitialize)RadTextBoxDistanceM).BeginInit();
		((ISupportInitialize)RadLabel6).BeginInit();
		((ISupportInitialize)RadGroupBoxDestination).BeginInit();
		RadGroupBoxDestination.SuspendLayout();
		((ISupportInitialize)RadTextBoxLngDest).BeginInit();
		((ISupportInitialize)RadLabel4).BeginInit();
		((ISupportInitialize)RadTextBoxLatDest).BeginInit();
		((ISupportInitialize)RadLabel3).BeginInit();
		((ISupportInitialize)RadGroupBoxOrigin).BeginInit();
		RadGroupBoxOrigin.SuspendLayout();
		((ISupportInitialize)RadToggleButtonReferenceMode).BeginInit();
		((ISupportInitialize)RadTextBoxLngOrigin).BeginInit();
		((ISupportInitialize)RadLabel2).BeginInit();
		((ISupportInitialize)RadTextBoxLatOrigin).BeginInit();
		((ISupportInitialize)RadLabel1).BeginInit();
		((ISupportInitialize)SplitPanel2).BeginInit();
		SplitPanel2.SuspendLayout();
		((ISupportInitialize)RadSplitContainer2).BeginInit();
		RadSplitContainer2.SuspendLayout();
		((ISupportInitialize)SplitPanel3).BeginInit();
		SplitPanel3.SuspendLayout();
		((ISupportInitialize)SplitPanel4).BeginInit();
		SplitPanel4.SuspendLayout();
		((ISupportInitialize)RadButtonCancel).BeginInit();
		((ISupportInitialize)RadButtonSave).BeginInit();
		((ISupportInitialize)RadButtonCopy).BeginInit();
		((ISupportInitialize)this).BeginInit();
		SuspendLayout();
		// RadSplitContainer1
		RadSplitContainer1.Controls.Add(SplitPanel1);
		RadSplitContainer1.Controls.Add(SplitPanel2);
		RadSplitContainer1.Dock = DockStyle.Fill;
		RadSplitContainer1.Location = new Point(0, 0);
		RadSplitContainer1.Name = "RadSplitContainer1";
		RadSplitContainer1.RootElement.MinSize = new Size(0, 0);
		RadSplitContainer1.Size = new Size(1016, 738);
		RadSplitContainer1.TabIndex = 0;
		RadSplitContainer1.TabStop = false;
		RadSplitContainer1.Text = "RadSplitContainer1";
		// SplitPanel1
		SplitPanel1.Controls.Add(RadGroupBoxDistance);
		SplitPanel1.Controls.Add(RadGroupBoxDestination);
		SplitPanel1.Controls.Add(RadGroupBoxOrigin);
		SplitPanel1.ImeMode = ImeMode.On;
		SplitPanel1.Location = new Point(0, 0);
		SplitPanel1.Name = "SplitPanel1";
		SplitPanel1.RootElement.MinSize = new Size(180, 700);
		SplitPanel1.Size = new Size(180, 738);
		SplitPanel1.SizeInfo.AbsoluteSize = new Size(180, 700);
		SplitPanel1.SizeInfo.AutoSizeScale = new SizeF(-0.3191699f, 0f);
		SplitPanel1.SizeInfo.MinimumSize = new Size(180, 700);
		SplitPanel1.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
		SplitPanel1.SizeInfo.SplitterCorrection = new Size(-323, 0);
		SplitPanel1.TabIndex = 0;
		SplitPanel1.TabStop = false;
		SplitPanel1.Text = "SplitPanel1";
		// RadGroupBoxDistance
		RadGroupBoxDistance.AccessibleRole = AccessibleRole.Grouping;
		RadGroupBoxDistance.Controls.Add(RadTextBoxDistanceKm);
		RadGroupBoxDistance.Controls.Add(RadLabel7);
		RadGroupBoxDistance.Controls.Add(RadTextBoxDistanceM);
		RadGroupBoxDistance.Controls.Add(RadLabel6);
		RadGroupBoxDistance.HeaderText = "Distância";
		RadGroupBoxDistance.Location = new Point(3, 278);
		RadGroupBoxDistance.Name = "RadGroupBoxDistance";
		RadGroupBoxDistance.Size = new Size(175, 114);
		RadGroupBoxDistance.TabIndex = 2;
		RadGroupBoxDistance.Text = "Distância";
		// RadTextBoxDistanceKm
		RadTextBoxDistanceKm.Location = new Point(9, 85);
		RadTextBoxDistanceKm.Name = "RadTextBoxDistanceKm";
		RadTextBoxDistanceKm.ReadOnly = true;
		RadTextBoxDistanceKm.Size = new Size(161, 20);
		RadTextBoxDistanceKm.TabIndex = 3;
		// RadLabel7
		RadLabel7.Location = new Point(9, 65);
		RadLabel7.Name = "RadLabel7";
		RadLabel7.Size = new Size(59, 18);
		RadLabel7.TabIndex = 2;
		RadLabel7.Text = "Quilómetros:";
		// RadTextBoxDistanceM
		RadTextBoxDistanceM.Location = new Point(9, 40);
		RadTextBoxDistanceM.Name = "RadTextBoxDistanceM";
		RadTextBoxDistanceM.ReadOnly = true;
		RadTextBoxDistanceM.Size = new Size(161, 20);
		RadTextBoxDistanceM.TabIndex = 1;
		RadTextBoxDistanceM.TextChanged += RadTextBoxDistanceM_TextChanged;
		// RadLabel6
		RadLabel6.Location = new Point(9, 20);
		RadLabel6.Name = "RadLabel6";
		RadLabel6.Size = new Size(41, 18);
		RadLabel6.TabIndex = 0;
		RadLabel6.Text = "Metros:";
		// RadGroupBoxDestination
		RadGroupBoxDestination.AccessibleRole = AccessibleRole.Grouping;
		RadGroupBoxDestination.Controls.Add(RadTextBoxLngDest);
		RadGroupBoxDestination.Controls.Add(RadLabel4);
		RadGroupBoxDestination.Controls.Add(RadTextBoxLatDest);
		RadGroupBoxDestination.Controls.Add(RadLabel3);
		RadGroupBoxDestination.HeaderText = "Destino";
		RadGroupBoxDestination.Location = new Point(3, 158);
		RadGroupBoxDestination.Name = "RadGroupBoxDestination";
		RadGroupBoxDestination.Size = new Size(175, 114);
		RadGroupBoxDestination.TabIndex = 1;
		RadGroupBoxDestination.Text = "Destino";
		// RadTextBoxLngDest
		RadTextBoxLngDest.Location = new Point(9, 84);
		RadTextBoxLngDest.Name = "RadTextBoxLngDest";
		RadTextBoxLngDest.ReadOnly = true;
		RadTextBoxLngDest.Size = new Size(161, 20);
		RadTextBoxLngDest.TabIndex = 3;
		// RadLabel4
		RadLabel4.Location = new Point(9, 64);
		RadLabel4.Name = "RadLabel4";
		RadLabel4.Size = new Size(57, 18);
		RadLabel4.TabIndex = 2;
		RadLabel4.Text = "Longitude:";
		// RadTextBoxLatDest
		RadTextBoxLatDest.Location = new Point(9, 39);
		RadTextBoxLatDest.Name = "RadTextBoxLatDest";
		RadTextBoxLatDest.ReadOnly = true;
		RadTextBoxLatDest.Size = new Size(161, 20);
		RadTextBoxLatDest.TabIndex = 1;
		// RadLabel3
		RadLabel3.Location = new Point(9, 19);
		RadLabel3.Name = "RadLabel3";
		RadLabel3.Size = new Size(47, 18);
		RadLabel3.TabIndex = 0;
		RadLabel3.Text = "Latitude:";
		// RadGroupBoxOrigin
		RadGroupBoxOrigin.AccessibleRole = AccessibleRole.Grouping;
		RadGroupBoxOrigin.Controls.Add(RadToggleButtonReferenceMode);
		RadGroupBoxOrigin.Controls.Add(RadTextBoxLngOrigin);
		RadGroupBoxOrigin.Controls.Add(RadLabel2);
		RadGroupBoxOrigin.Controls.Add(RadTextBoxLatOrigin);
		RadGroupBoxOrigin.Controls.Add(RadLabel1);
		RadGroupBoxOrigin.HeaderText = "Origem";
		RadGroupBoxOrigin.Location = new Point(3, 0);
		RadGroupBoxOrigin.Name = "RadGroupBoxOrigin";
		RadGroupBoxOrigin.Size = new Size(175, 152);
		RadGroupBoxOrigin.TabIndex = 0;
		RadGroupBoxOrigin.Text = "Origem";
		// RadToggleButtonReferenceMode
		RadToggleButtonReferenceMode.Enabled = false;
		RadToggleButtonReferenceMode.Location = new Point(20, 115);
		RadToggleButtonReferenceMode.Name = "RadToggleButtonReferenceMode";
		RadToggleButtonReferenceMode.Size = new Size(135, 24);
		RadToggleButtonReferenceMode.TabIndex = 4;
		RadToggleButtonReferenceMode.Text = "Manual";
		RadToggleButtonReferenceMode.ToggleStateChanged += RadToggleButtonReferenceMode_ToggleStateChanged;
		// RadTextBoxLngOrigin
		RadTextBoxLngOrigin.Location = new Point(9, 84);
		RadTextBoxLngOrigin.Name = "RadTextBoxLngOrigin";
		RadTextBoxLngOrigin.ReadOnly = true;
		RadTextBoxLngOrigin.Size = new Size(161, 20);
		RadTextBoxLngOrigin.TabIndex = 3;
		// RadLabel2
		RadLabel2.Location = new Point(9, 64);
		RadLabel2.Name = "RadLabel2";
		RadLabel2.Size = new Size(57, 18);
		RadLabel2.TabIndex = 2;
		RadLabel2.Text = "Longitude:";
		// RadTextBoxLatOrigin
		RadTextBoxLatOrigin.Location = new Point(9, 39);
		RadTextBoxLatOrigin.Name = "RadTextBoxLatOrigin";
		RadTextBoxLatOrigin.ReadOnly = true;
		RadTextBoxLatOrigin.Size = new Size(161, 20);
		RadTextBoxLatOrigin.TabIndex = 1;
		RadTextBoxLatOrigin.TextChanged += RadTextBoxLatOrigin_TextChanged;
		// RadLabel1
		RadLabel1.Location = new Point(9, 19);
		RadLabel1.Name = "RadLabel1";
		RadLabel1.Size = new Size(47, 18);
		RadLabel1.TabIndex = 0;
		RadLabel1.Text = "Latitude:";
		// SplitPanel2
		SplitPanel2.Controls.Add(RadSplitContainer2);
		SplitPanel2.Location = new Point(184, 0);
		SplitPanel2.Name = "SplitPanel2";
		SplitPanel2.RootElement.MinSize = new Size(0, 0);
		SplitPanel2.Size = new Size(832, 738);
		SplitPanel2.SizeInfo.AutoSizeScale = new SizeF(0.3191699f, 0f);
		SplitPanel2.SizeInfo.SplitterCorrection = new Size(323, 0);
		SplitPanel2.TabIndex = 1;
		SplitPanel2.TabStop = false;
		SplitPanel2.Text = "SplitPanel2";
		// RadSplitContainer2
		RadSplitContainer2.Controls.Add(SplitPanel3);
		RadSplitContainer2.Controls.Add(SplitPanel4);
		RadSplitContainer2.Dock = DockStyle.Fill;
		RadSplitContainer2.Location = new Point(0, 0);
		RadSplitContainer2.Name = "RadSplitContainer2";
		RadSplitContainer2.Orientation = Orientation.Horizontal;
		RadSplitContainer2.RootElement.MinSize = new Size(0, 0);
		RadSplitContainer2.Size = new Size(832, 738);
		RadSplitContainer2.TabIndex = 0;
		RadSplitContainer2.TabStop = false;
		RadSplitContainer2.Text = "RadSplitContainer2";
		// SplitPanel3
		SplitPanel3.Controls.Add(GMap);
		SplitPanel3.Location = new Point(0, 0);
		SplitPanel3.Name = "SplitPanel3";
		SplitPanel3.RootElement.MinSize = new Size(829, 683);
		SplitPanel3.Size = new Size(832, 683);
		SplitPanel3.SizeInfo.AbsoluteSize = new Size(829, 683);
		SplitPanel3.SizeInfo.AutoSizeScale = new SizeF(0f, 0.4305177f);
		SplitPanel3.SizeInfo.MinimumSize = new Size(829, 683);
		SplitPanel3.SizeInfo.SplitterCorrection = new Size(0, 316);
		SplitPanel3.TabIndex = 0;
		SplitPanel3.TabStop = false;
		SplitPanel3.Text = "SplitPanel3";
		// GMap
		GMap.Bearing = 0f;
		GMap.CanDragMap = true;
		GMap.Dock = DockStyle.Fill;
		GMap.EmptyTileColor = Color.Navy;
		GMap.GrayScaleMode = false;
		GMap.HelperLineOption = HelperLineOptions.DontShow;
		GMap.LevelsKeepInMemmory = 5;
		GMap.Location = new Point(0, 0);
		GMap.MarkersEnabled = true;
		GMap.MaxZoom = 2;
		GMap.MinZoom = 2;
		GMap.MouseWheelZoomType = MouseWheelZoomType.MousePositionAndCenter;
		GMap.Name = "GMap";
		GMap.NegativeMode = false;
		GMap.PolygonsEnabled = true;
		GMap.RetryLoadTile = 0;
		GMap.RoutesEnabled = true;
		GMap.ScaleMode = ScaleModes.Integer;
		GMap.SelectedAreaFillColor = Color.FromArgb(33, 65, 105, 225);
		GMap.ShowTileGridLines = false;
		GMap.Size = new Size(832, 683);
		GMap.TabIndex = 0;
		GMap.Zoom = 0d;
		GMap.MouseClick += GMap_MouseClick;
		// SplitPanel4
		SplitPanel4.Controls.Add(RadButtonCancel);
		SplitPanel4.Controls.Add(RadButtonSave);
		SplitPanel4.Controls.Add(RadButtonCopy);
		SplitPanel4.Location = new Point(0, 687);
		SplitPanel4.Name = "SplitPanel4";
		SplitPanel4.RootElement.MinSize = new Size(829, 51);
		SplitPanel4.Size = new Size(832, 51);
		SplitPanel4.SizeInfo.AbsoluteSize = new Size(829, 51);
		SplitPanel4.SizeInfo.AutoSizeScale = new SizeF(0f, -0.4305177f);
		SplitPanel4.SizeInfo.MinimumSize = new Size(829, 51);
		SplitPanel4.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
		SplitPanel4.SizeInfo.SplitterCorrection = new Size(0, -316);
		SplitPanel4.TabIndex = 0;
		SplitPanel4.TabStop = false;
		SplitPanel4.Text = "SplitPanel4";
		// RadButtonCancel
		RadButtonCancel.Anchor = AnchorStyles.Bottom;
		RadButtonCancel.DialogResult = DialogResult.Cancel;
		RadButtonCancel.Location = new Point(469, 13);
		RadButtonCancel.Name = "RadButtonCancel";
		RadButtonCancel.Size = new Size(89, 24);
		RadButtonCancel.TabIndex = 2;
		RadButtonCancel.Text = "Cancelar";
		RadButtonCancel.Click += RadButtonCancel_Click;
		// RadButtonSave
		RadButtonSave.Anchor = AnchorStyles.Bottom;
		RadButtonSave.Enabled = false;
		RadButtonSave.Location = new Point(372, 13);
		RadButtonSave.Name = "RadButtonSave";
		RadButtonSave.Size = new Size(89, 24);
		RadButtonSave.TabIndex = 1;
		RadButtonSave.Text = "Guardar";
		RadButtonSave.Click += RadButtonSave_Click;
		// RadButtonCopy
		RadButtonCopy.Anchor = AnchorStyles.Bottom;
		RadButtonCopy.Enabled = false;
		RadButtonCopy.Location = new Point(275, 13);
		RadButtonCopy.Name = "RadButtonCopy";
		RadButtonCopy.Size = new Size(89, 24);
		RadButtonCopy.TabIndex = 0;
		RadButtonCopy.Text = "Copiar";
		RadButtonCopy.Click += RadButtonCopy_Click;
		// MeasureForm
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = RadButtonCancel;
		ClientSize = new Size(1016, 738);
		Controls.Add(RadSplitContainer1);
		MinimizeBox = false;
		MinimumSize = new Size(960, 720);
		Name = "MeasureForm";
		RootElement.ApplyShapeToControl = true;
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "Medir distância";
		ThemeName = "Fluent";
		WindowState = FormWindowState.Maximized;
		((ISupportInitialize)RadSplitContainer1).EndInit();
		RadSplitContainer1.ResumeLayout(false);
		((ISupportInitialize)SplitPanel1).EndInit();
		SplitPanel1.ResumeLayout(false);
		((ISupportInitialize)RadGroupBoxDistance).EndInit();
		RadGroupBoxDistance.ResumeLayout(false);
		RadGroupBoxDistance.PerformLayout();
		((ISupportInitialize)RadTextBoxDistanceKm).EndInit();
		((ISupportInitialize)RadLabel7).EndInit();
		((ISupportInitialize)RadTextBoxDistanceM).EndInit();
		((ISupportInitialize)RadLabel6).EndInit();
		((ISupportInitialize)RadGroupBoxDestination).EndInit();
		RadGroupBoxDestination.ResumeLayout(false);
		RadGroupBoxDestination.PerformLayout();
		((ISupportInitialize)RadTextBoxLngDest).EndInit();
		((ISupportInitialize)RadLabel4).EndInit();
		((ISupportInitialize)RadTextBoxLatDest).EndInit();
		((ISupportInitialize)RadLabel3).EndInit();
		((ISupportInitialize)RadGroupBoxOrigin).EndInit();
		RadGroupBoxOrigin.ResumeLayout(false);
		RadGroupBoxOrigin.PerformLayout();
		((ISupportInitialize)RadToggleButtonReferenceMode).EndInit();
		((ISupportInitialize)RadTextBoxLngOrigin).EndInit();
		((ISupportInitialize)RadLabel2).EndInit();
		((ISupportInitialize)RadTextBoxLatOrigin).EndInit();
		((ISupportInitialize)RadLabel1).EndInit();
		((ISupportInitialize)SplitPanel2).EndInit();
		SplitPanel2.ResumeLayout(false);
		((ISupportInitialize)RadSplitContainer2).EndInit();
		RadSplitContainer2.ResumeLayout(false);
		((ISupportInitialize)SplitPanel3).EndInit();
		SplitPanel3.ResumeLayout(false);
		((ISupportInitialize)SplitPanel4).EndInit();
		SplitPanel4.ResumeLayout(false);
		((ISupportInitialize)RadButtonCancel).EndInit();
		((ISupportInitialize)RadButtonSave).EndInit();
		((ISupportInitialize)RadButtonCopy).EndInit();
		((ISupportInitialize)this).EndInit();
		ResumeLayout(false);
	}
}
