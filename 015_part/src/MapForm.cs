/*
 * Runs the main map window. On load it checks the license, sets up the map control with a marker
 * overlay, and reads location names and coordinates from an Access table into a lookup that also
 * feeds the search box. A search trims the typed name, looks it up exactly and briefly places a
 * marker so the map can zoom and center on it. The zoom buttons step by one within the control's
 * limits, and the other buttons open modal dialogs that are disposed when closed.
 */
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Telerik.WinControls.UI;

#region MapForm

public sealed partial class MapForm : RadRibbonForm
{
    #region Khởi tạo

    /// <summary>
    /// Its random GUID name is the id passed to ZoomAndCenterMarkers when a search fits the view.
    /// </summary>
    private readonly GMapOverlay gMapMarkers = new GMapOverlay(Guid.NewGuid().ToString());
    /// <summary>
    /// Maps exact location names to coordinates with ordinal, case-sensitive matching, and stays
    /// empty unless the read callback completes.
    /// </summary>
    private Dictionary<string, PointLatLng> dicAddressLatLngs = new Dictionary<string, PointLatLng>();
    #endregion
    #region MapForm

    public MapForm()
    {
        InitializeComponent();
    }
    #endregion

    #region Xử lý giao diện

    private void MapForm_Load(object sender, EventArgs e)
    {
        RibbonBarExtensions.ApplyCompactLayout(RibbonBar);
        DialogHelper.ShowNotification(StringTable.Get(203535170));
        DialogHelper.ResetAlerts();
        DialogHelper.SetOwnerForm(this);
        //
        if (!LicenseChecker.CheckLicense())
        {
            // The license check runs before map setup, so an unlicensed run closes without
            // initializing the map or loading locations.
            Close();
            return;
        }
        //
        MapInitializer.Initialize(gMap, gMapMarkers, true);
        LoadAddressAndLatLongGoogle();
    }
    private void LoadAddressAndLatLongGoogle()
    {
        // The callback replaces the dictionary with one keyed by the Location column; a repeated
        // name there makes ToDictionary throw.
        if (LicenseChecker.TryReadTable(Path.Combine(AppPaths.StartupPath, "Database", "LatLongLibrary.accdb"), "Location",
            x => dicAddressLatLngs = RowSource.GetRows(x).ToDictionary(a => a.Field<string>("Location"),
                b => new PointLatLng(b.Field<double>("Latitude"), b.Field<double>("Longitude")), StringComparer.Ordinal)))
        {
            autoCompleteBox.AutoCompleteDataSource = dicAddressLatLngs.Keys.ToArray();
            // Once one location is chosen the box turns read-only, so a search uses a single name;
            // btnClear makes it editable again.
            autoCompleteBox.Items.CollectionChanged += (sender, e) => autoCompleteBox.IsReadOnly = autoCompleteBox.Items.Count == 1;
            return;
        }

        // Without the location table every lookup would miss, so the search controls are disabled
        // instead.
        groupBoxSearch.Enabled = false;
    }
    #endregion

    #region Button


    private void RadButtonGoogleMap_Click(object sender, EventArgs e)
    {
        using (var markerMap = new MarkerMapForm())
            markerMap.ShowDialog();
    }

    private void RadButtonLibrary_Click(object sender, EventArgs e)
    {
        using (var editDialog = new EditDialog())
            editDialog.ShowDialog();
    }

    private void RadButtonConvert_Click(object sender, EventArgs e)
    {
        using (var converter = new CoordinateConverterForm())
            converter.ShowDialog();
    }

    private void RadButtonArea_Click(object sender, EventArgs e)
    {
        using (var areaSelection = new AreaSelectionForm())
            areaSelection.ShowDialog();
    }

    private void RadButtonHelp_Click(object sender, EventArgs e)
    {
        using (var help = new HelpDialog())
            help.ShowDialog();
    }
    #endregion

    private void RadButtonDistance_Click(object sender, EventArgs e)
    {
        using (var distanceCalculation = new MeasureForm())
            distanceCalculation.ShowDialog();
    }

    private void exploreButtonEntry_Click(object sender, EventArgs e)
    {
        if (gMap.Zoom == gMap.MaxZoom) return;
        //
        gMap.Zoom = gMap.Zoom + 1;
    }

    private void exploreButtonExit_Click(object sender, EventArgs e)
    {
        if (gMap.Zoom == gMap.MinZoom) return;
        //
        gMap.Zoom = gMap.Zoom - 1;
    }

    private void RadButton1_Click(object sender, EventArgs e)
    {
        // Trims spaces and semicolons at both ends, so ' Depot A; ' becomes 'Depot A' before the
        // exact lookup.
        string text = autoCompleteBox.Text.Trim(' ', ';');
        if (text == string.Empty)
        {
            DialogHelper.ShowError("Type text is missing");
            return;
        }

        if (!InputValidator.Validate(true)) return;
        //
        if (dicAddressLatLngs.TryGetValue(text, out var point))
        {
            // The marker exists only so ZoomAndCenterMarkers can fit the view to it, and is
            // cleared right after, leaving no marker on the map.
            gMapMarkers.Markers.Add(new GMarkerGoogle(point, GMarkerGoogleType.arrow));
            gMap.ZoomAndCenterMarkers(gMapMarkers.Id);
            gMapMarkers.Markers.Clear();
        }
        else
            DialogHelper.ShowError("Không tìm thấy vị trí");
    }
    private void btnClear_Click(object sender, EventArgs e)
    {
        autoCompleteBox.Clear();
        autoCompleteBox.IsReadOnly = false;
    }
}

#endregion
