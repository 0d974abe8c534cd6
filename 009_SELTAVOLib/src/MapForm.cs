/*
 * Shows where the rows of selected event logs were recorded, as coloured pins on a map, with a
 * grid below listing the rows at a clicked pin. On load the user picks logs in a check-list
 * dialog. The chosen positions in the event list drive createMarkers, which filters each log's
 * table and groups its rows by latitude and longitude. It then builds one map layer per log, plus
 * a black layer for locations that several logs share. The date, time and speed controls become a
 * criteria string kept in filter, and Populate compares against it so an unchanged search is not
 * rebuilt. Clicking a pin swaps in an enlarged copy and fills the grid; Export writes a workbook
 * with a map capture and the grid's rows.
 */
using GemBox.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Map;
using Column = Telerik.WinControls.UI.GridViewDataColumn;

/// <summary>
/// Form hosting the map, the filter controls and the row grid; all state lives in the fields below
/// and is rebuilt by createMarkers.
/// </summary>
public sealed class MapForm : RadForm
{
    #region Fields
    RadMap map;
    /// <summary>
    /// Added as the topmost layer on every rebuild and handed to the polygon selection behaviour as
    /// the layer it draws into.
    /// </summary>
    MapLayer markLayer = new MapLayer("Invisible markers");
    /// <summary>
    /// Kept across rebuilds and cleared rather than recreated. Its name must match the legend text
    /// "Duplicate markers", because legend clicks look layers up by that text.
    /// </summary>
    MapLayer duplicateLayer = new MapLayer("Duplicate markers");
    /// <summary>
    /// Holds the enlarged replacement pin, not the original. HitTest returns this instance, so a
    /// second click on the same pin is recognised and ignored.
    /// </summary>
    public MapPin selectedPin;
    string outputFolder;
    /// <summary>
    /// Indexed by the values in indices; its order must match dirs.
    /// </summary>
    List<FlagSourceBase> EventList;
    /// <summary>
    /// Display names handed to the selection dialog, in the same order as EventList.
    /// </summary>
    string[] dirs;
    /// <summary>
    /// Positions in EventList confirmed in the selection dialog. Empty until the first
    /// confirmation, so createMarkers finds no layers before then.
    /// </summary>
    int[] indices = new int[0];
    /// <summary>
    /// Last criteria string applied. An empty string means no row filter at all, which is the state
    /// before the first Populate.
    /// </summary>
    string filter = string.Empty;
    readonly Color duplicateColour = Color.Black;
    readonly Size smallSize = new Size(12, 18);
    readonly Size bigSize = new Size(14, 21);
    /// <summary>
    /// Layer i is drawn with colours[i % 8]; for example, a tenth log (index 9) wraps round to
    /// Green.
    /// </summary>
    readonly Color[] colours = new Color[]
    {
        Color.Red,
        Color.Green,
        Color.Blue,
        Color.Purple,
        Color.Magenta,
        Color.Orange,
        Color.Aqua,
        Color.BlueViolet,
    };

    System.ComponentModel.IContainer components;
    RadSplitContainer radSplitContainer3;
    SplitPanel splitPanel3;
    SplitPanel splitPanel2;
    SplitPanel splitPanel1;
    RadGroupBox radGroupBox1;
    RadButton radButton1;
    RadGroupBox radGroupBox3;
    RadSpinEditor radSpinEditor1;
    RadSpinEditor radSpinEditor2;
    RadLabel radLabel2;
    RadLabel radLabel3;
    RadTimePicker startTimePicker;
    RadTimePicker endTimePicker;
    RadDateTimePicker endDatePicker;
    RadDateTimePicker startDatePicker;
    RadGroupBox radGroupBox4;
    RadButton btnReset;
    RadButton btnToCSV;
    RadButton btnDisplay;
    RadButton radButton5;
    RadCheckBox radCheckBox1;
    RadGridView radGridView;
    #endregion

    #region Ctors

    /// <summary>
    /// logFolder becomes the starting directory of the export save dialog.
    /// </summary>
    public MapForm(string logFolder, List<FlagSourceBase> events)
    {
        InitializeComponent();
        outputFolder = logFolder;
        EventList = events;
    }

    #endregion

    #region Handlers

    void BingMap_Load(object sender, EventArgs e) // Event handler for Form's Load event.
    {
        // Do not allow the splitter to be moved
        SplitPanelExtensions.FixSplitPanelHeight(radSplitContainer3.SplitPanels[0]);
        // Locks the splitter above the map so the filter strip keeps its height.
        radSplitContainer3.Splitters[0].Fixed = true;

        // Other
        WindowState = FormWindowState.Maximized;
        // The map must exist before FocusDefaultArea and before any marker creation uses it.
        createMap();
        MapExtensions.FocusDefaultArea(map);

        // Save event names
        dirs = new string[EventList.Count];
        // Builds the names for the selection dialog in EventList order, so the indices it returns
        // map straight back into EventList.
        for (int i = 0; i < EventList.Count; i++)
        {
            dirs[i] = EventList[i].Name;
        }

        DatePickerHelper.CenterText(startDatePicker);
        DatePickerHelper.CenterText(endDatePicker);
        TimePickerExtensions.ApplyDefaults(endTimePicker, null);
        TimePickerExtensions.ApplyDefaults(startTimePicker, null);
        resetFilter();
        GridHelper.Configure(radGridView, GridOptions.Default);

        // Opens the log selection dialog as soon as the form loads; the Filter and Map group boxes
        // stay disabled until a selection is confirmed.
        radButton1.PerformClick();
    }

    void createMap()
    {
        #region Map

        map = new RadMap { Dock = DockStyle.Fill };
        MapExtensions.ConfigureMap(map);
        map.MapElement.LegendElement.TitleElement.Text = "Logs";
        map.MapElement.LegendElement.SubtitleElement.Text = "Right-click markers to toggle visibility. Right-click item at top to reset.";
        map.MapElement.LegendElement.Orientation = Orientation.Vertical;
        map.MouseDown += map_MouseDown;
        // Polygon selection is drawn into markLayer, which createMarkers re-adds after clearing
        // all layers.
        map.InputBehavior = new PolygonSelectBehavior { PolygonLayer = markLayer };

        splitPanel2.Controls.Add(map);

        #endregion
    }

    /// <summary>
    /// Any mouse button press is handled here: first against legend items, then against pins.
    /// </summary>
    void map_MouseDown(object sender, MouseEventArgs e) // Event handler for map's MouseDown event.
    {
        // Check legend
        MapLegendItemElement item = map.ElementTree.GetElementAtPoint<MapLegendItemElement>(e.Location);
        if (item != null)
        {
            // Works only because legend items are created with the layer's title, which equals the
            // layer's name.
            MapLayer layer = map.Layers[item.TextElement.Text];
            // Toggles layer visibility and greys out the legend item to match.
            item.Enabled = layer.IsVisible = !layer.IsVisible;
            // The Export button stays enabled while at least one legend item is still enabled.
            btnReset.Enabled = item.Enabled || map.MapElement.LegendElement.ItemStackElement.Children.Cast<MapLegendItemElement>().Any(legendItem => legendItem.Enabled);
            // A selected pin on a layer that was just toggled is shrunk and its rows are cleared
            // from the grid.
            if (selectedPin != null && selectedPin.Layer == layer)
            {
                unhighlightPin(selectedPin);
                radGridView.DataSource = null;
            }
            return;
        }

        // Check pin
        MapPin hit = map.Layers.HitTest(e.Location) as MapPin;
        // Covers both a repeat click on the selected pin and a click on empty map with nothing
        // selected, where both values are null.
        if (hit == selectedPin) return;

        if (selectedPin == null)
        {
            // Nothing is selected and a pin was hit.
            highlightPin(hit);
            populateGrid(hit);
        }
        else if (hit == null)
        {
            // A selection exists but the click missed every pin, so the selection is dropped.
            unhighlightPin(selectedPin);
            radGridView.DataSource = null;
        }
        else
        {
            // Moving from one pin to another: unhighlightPin clears selectedPin and highlightPin
            // then sets it to the new pin.
            unhighlightPin(selectedPin);
            highlightPin(hit);
            populateGrid(hit);
        }

        map.Refresh();
    }

    /// <summary>
    /// Enlarges a pin by replacing it with a copy at bigSize that keeps the colour and tag. It
    /// scrolls the pin into view if needed and forces the layer to redraw.
    /// </summary>
    void highlightPin(MapPin source)
    {
        MapPin replacement = new MapPin(source.Location)
        {
            BackColor = source.BackColor,
            Size = bigSize,
            Tag = source.Tag
        };
        MapLayer layer = source.Layer;
        // Remove comes before Add, so the layer never holds both pins at once.
        layer.Remove(source);
        layer.Add(replacement);

        if (!replacement.IsInViewport)
        {
            map.BringIntoView(replacement.Location);
        }

        layer.ViewportUpdated(layer.Viewport, ViewportChangeAction.All);
        // Later clicks compare against this replacement, since the source pin is no longer on the
        // layer.
        selectedPin = replacement;
    }

    /// <summary>
    /// Reverse of highlightPin: swaps in a smallSize copy and clears the selection.
    /// </summary>
    void unhighlightPin(MapPin source)
    {
        MapPin replacement = new MapPin(source.Location)
        {
            BackColor = source.BackColor,
            Size = smallSize,
            Tag = source.Tag
        };
        MapLayer layer = source.Layer;
        layer.Remove(source);
        layer.Add(replacement);
        layer.ViewportUpdated(layer.Viewport, ViewportChangeAction.All);
        selectedPin = null;
    }

    void populateGrid(MapPin pin)
    {
        // Clearing the old binding first means rows from a previous pin never remain while the new
        // source is attached.
        radGridView.DataSource = null;
        // The pin's tag lists which layers own this location, and GetRowsAt gathers the rows found
        // there.
        radGridView.DataSource = ((PinTag)pin.Tag).GetRowsAt(pin.Location);
        GridHelper.FormatColumns(radGridView);
        radGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.DisplayedCells);
    }

    /// <summary>
    /// Populate button: validates the inputs, then rebuilds markers only when the criteria string
    /// differs from the one last applied.
    /// </summary>
    void display(object sender, EventArgs e) // Event handler for btnDisplay's Click event.
    {
        if (!validateDTFields())
        {
            return;
        }

        // Check that the search was modified
        string keyConstructed = constructKey();
        if (keyConstructed == filter)
        {
            UiHelper.ShowWarning("The search was not modified");
            return;
        }

        filter = keyConstructed;
        createMarkers();
    }

    /// <summary>
    /// Shows a warning and returns false when a from value exceeds its to value. Checks are skipped
    /// when either date is empty or either speed is zero.
    /// </summary>
    bool validateDTFields()
    {
        if (startDatePicker.NullableValue.HasValue)
        {
            if (endDatePicker.NullableValue.HasValue && startDatePicker.Value > endDatePicker.Value)
            {
                UiHelper.ShowWarning("The from date must precede or equal the to date");
                return false;
            }
        }

        // Zero counts as unset for speed, matching the value resetFilter writes.
        if (radSpinEditor2.Value != decimal.Zero && radSpinEditor1.Value != decimal.Zero && radSpinEditor2.Value > radSpinEditor1.Value)
        {
            UiHelper.ShowWarning("The from time must precede or equal the to time");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Turns the date, time and speed controls into one criteria string. The same string is stored
    /// in filter and used as a DataView row filter.
    /// </summary>
    string constructKey()
    {
        DateTime? lowerBound;
        DateTime? upperBound;
        bool invertBounds;
        // With both times set and the end time later than the start time, the bounds go in start
        // to end order and invertBounds is true. In every other case, including when either time
        // is empty, the pickers are passed the other way round with invertBounds false.
        if (endTimePicker.Value.HasValue && startTimePicker.Value.HasValue && endTimePicker.Value > startTimePicker.Value)
        {
            lowerBound = startTimePicker.Value;
            upperBound = endTimePicker.Value;
            invertBounds = true;
        }
        else
        {
            lowerBound = endTimePicker.Value;
            upperBound = startTimePicker.Value;
            invertBounds = false;
        }
        CriteriaBuilder.CreateDateTimeCriteria(startDatePicker.NullableValue, endDatePicker.NullableValue, lowerBound, upperBound, false, false, invertBounds, out FilterSourceBase stamping, out FilterSourceBase picking);
        // The speed range goes from radSpinEditor2 to radSpinEditor1, the same pair
        // validateDTFields compares.
        List<FilterSourceBase> filterKeys = new List<FilterSourceBase>(3) { stamping, picking, new RangeCriterion("Speed", radSpinEditor2.Value.ToString(), radSpinEditor1.Value.ToString(), false) };

        return CriteriaBuilder.Build(filterKeys);
    }

    /// <summary>
    /// Rebuilds every marker layer from the selected logs and the current filter. It publishes the
    /// layer list to IspRegistry, fits the view to all pins and refreshes the legend.
    /// </summary>
    void createMarkers()
    {
        // Reset
        if (map.Layers.Count != 0)
        {
            // Clearing the layers, the legend, the selection and the grid together keeps
            // selectedPin from pointing at a removed layer.
            map.Layers.Clear();
            duplicateLayer.Clear();
            map.MapElement.LegendElement.ItemStackElement.Children.Clear();
            map.ShowLegend = false;
            btnReset.Enabled = false;
            IspRegistry.IspEntries = null;
            selectedPin = null;
            radGridView.DataSource = null;
        }

        // Construct layers
        List<MapLayerEntry> layers = new List<MapLayerEntry>();
        DateTime? endDate = endDatePicker.NullableValue;
        DateTime? startDate = startDatePicker.NullableValue;
        for (int i = 0; i < indices.Length; i++)
        {
            FlagSourceBase tabOption = EventList[indices[i]];
            // Skips logs that fall entirely outside the chosen dates. For example, a log running
            // from day 3 to day 5 is skipped when the from date is day 6.
            if (!startDate.HasValue || startDate.Value <= tabOption.EndTime.Date)
            {
                if (!endDate.HasValue || endDate.Value >= tabOption.StartTime.Date)
                {
                    DataTable filtered = applyFilter(tabOption);
                    if (filtered.Rows.Count != 0)
                    {
                        DataColumn latitude = filtered.Columns["Latitude"];
                        DataColumn longitude = filtered.Columns["Longitude"];
                        // Rows with identical latitude and longitude collapse into a single lookup
                        // group and so a single pin. Both columns must hold doubles for these
                        // casts.
                        ILookup<PointG, DataRow> pins = RowEnumerator.Rows(filtered).ToLookup(row => new PointG((double)row[latitude], (double)row[longitude]));
                        layers.Add(new MapLayerEntry { Layer = new MapLayer(tabOption.Name), PointsByLocation = pins, Title = tabOption.Name });
                    }
                }
            }
        }
        // Covers both an empty selection and a filter that removed every row.
        if (layers.Count == 0)
        {
            MapExtensions.FocusDefaultArea(map);
            UiHelper.ShowWarning("There are no markers to display");
            return;
        }

        // Add markers
        RectangleG region = new RectangleG(double.MinValue, double.MaxValue, double.MaxValue, double.MinValue);
        // A single log gets no legend and no duplicate layer; every pin uses the first colour and
        // a tag listing layer 0.
        if (layers.Count == 1)
        {
            int[] single = new int[1];
            MapLayer layer = layers[0].Layer;
            Color colour = colours[0];
            map.Layers.Add(layer);
            foreach (IGrouping<PointG, DataRow> current in layers[0].PointsByLocation)
            {
                PointG point = current.Key;
                layer.Add(new MapPin(point)
                {
                    BackColor = colour,
                    Size = smallSize,
                    Tag = new PinTag(single)
                });
                region.North = Math.Max(region.North, point.Latitude);
                region.South = Math.Min(region.South, point.Latitude);
                region.East = Math.Max(region.East, point.Longitude);
                region.West = Math.Min(region.West, point.Longitude);
            }
        }
        else
        {
            // Add layers
            for (int i = 0; i < layers.Count; i++)
            {
                map.Layers.Add(layers[i].Layer);
            }
            map.Layers.Add(duplicateLayer);

            // Add pins and associate with DataRows
            foreach (var current in layers.SelectMany((MapLayerEntry entry, int index) => from all in entry.PointsByLocation
                                                                                           select new IndexedPoint
                                                                                           {
                                                                                               LayerIndex = index,
                                                                                               Location = all.Key
                                                                                           }).GroupBy(point => point.Location, point => point.LayerIndex))
            {
                PointG location = current.Key;
                // Add single points
                if (current.Count() == 1)
                {
                    int num = current.First();
                    MapLayer layer2 = layers[num].Layer;
                    layer2.Add(new MapPin(location)
                    {
                        BackColor = colours[num % colours.Length],
                        Size = smallSize,
                        Tag = new PinTag(new int[] { num })
                    });
                }
                // Add duplicate points
                else
                {
                    // A location shared by several layers becomes one black pin whose tag lists
                    // each owning layer. For example, logs 0 and 2 at the same point give a tag of
                    // {0, 2}.
                    duplicateLayer.Add(new MapPin(location)
                    {
                        BackColor = duplicateColour,
                        Size = smallSize,
                        Tag = new PinTag(current.ToArray())
                    });
                }
                region.North = Math.Max(region.North, location.Latitude);
                region.South = Math.Min(region.South, location.Latitude);
                region.East = Math.Max(region.East, location.Longitude);
                region.West = Math.Min(region.West, location.Longitude);
            }

            // Check if any layers were empty and remove them from the layer
            for (int i = 0; i < layers.Count; i++)
            {
                // A layer whose every location was shared with another log ends up empty; it is
                // taken off the map and gets no legend entry.
                if (layers[i].Layer.Count == 0)
                {
                    map.Layers.Remove(layers[i].Layer);
                }
                else
                {
                    // Legend text is the layer title, which map_MouseDown relies on to find the
                    // layer again.
                    map.MapElement.LegendElement.ItemStackElement.Children.Add(new MapLegendItemElement(layers[i].Title, colours[i % colours.Length]));
                }
            }
            if (duplicateLayer.Count == 0)
            {
                map.Layers.Remove(duplicateLayer);
            }
            else
            {
                map.MapElement.LegendElement.ItemStackElement.Children.Add(new MapLegendItemElement("Duplicate markers", duplicateColour));
            }
        }
        // Added last, after all marker layers.
        map.Layers.Add(markLayer);
        map.MapElement.BringIntoView(region);
        map.ShowLegend = true;
        btnReset.Enabled = true;
        // The indices inside each PinTag are positions in this list.
        IspRegistry.IspEntries = layers;
        // The count is taken from layers, so it includes any layer removed above for being empty.
        UiHelper.ShowInfo(string.Format("{0} marker layer{1} created", layers.Count, (layers.Count == 1) ? string.Empty : "s"));
    }

    DataTable applyFilter(FlagSourceBase tabOption)
    {
        DataView view = tabOption.Table.AsDataView();
        // With a non-empty filter, rows whose diagnostic_room is 0 or 3 are also excluded. With no
        // filter set, every row of the log is kept.
        view.RowFilter = (filter == string.Empty) ? string.Empty : filter + " and diagnostic_room <> 0 and diagnostic_room <> 3";
        return view.ToTable();
    }

    void cancel(object sender, EventArgs e) // Event handler for radButton5's Click event.
    {
        Close();
    }

    /// <summary>
    /// Wired to the Export button. It asks for a path, defaulting to Map_ followed by the
    /// abbreviated month and day, then builds an xlsx workbook. The workbook holds a "Map" sheet
    /// with a capture of the map and, when a pin is selected, its grid rows.
    /// </summary>
    void exportToCSV(object sender, EventArgs e) // Event handler for btnReset's Click event.
    {
        string path = "Map_" + DateTimeExtensions.ToFormattedString(DateTime.Now, "MMM_dd") + ".xlsx";
        SaveFileDialog save = new SaveFileDialog();
        save.InitialDirectory = outputFolder;
        save.FileName = path;
        save.Filter = "Excel file | *.xlsx";
        using (SaveFileDialog saveFileDialog1 = save)
        {
            // Cancelling the dialog ends the export before anything is captured or written.
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            path = saveFileDialog1.FileName;
        }

        ExcelFile workbook = new ExcelFile();

        // Add image to worksheet
        Bitmap image = MapExtensions.CaptureBitmap(map);
        MemoryStream imageStream = new MemoryStream();
        image.Save(imageStream, ImageFormat.Png);
        workbook.Worksheets.Add("Map").Pictures.Add(imageStream, ExcelPictureFormat.Png, "Tag_Locations", image.Width, image.Height, LengthUnit.Pixel);

        // Add table to worksheet
        DataTable[] dataTable;
        // With no pin selected, the workbook holds only the map image.
        if (radGridView.DataSource == null)
        {
            dataTable = new DataTable[0];
        }
        else
        {
            // The grid's rows are taken as raw values, and the Timestamp column is then passed
            // through RowEnumerator.MarkAsDateTime before export.
            GridHelper.ToDataTable(radGridView, out DataTable asRawValues, true);
            RowEnumerator.MarkAsDateTime(asRawValues, "Timestamp");
            dataTable = new DataTable[] { asRawValues };
        }
        // The workbook created above, already holding the picture sheet, is passed in so the table
        // export adds to it.
        if (ExcelExport.ExportWorkbook(dataTable, ExportFormat.Xlsx, path, false, true, workbook))
        {
            // Open file
            ExcelExport.OfferOpen("Excel file", path);
        }
    }

    // Event handler for btnToCSV's Click event.
    void reset(object sender, EventArgs e)
    {
        resetFilter();
    }
    #endregion

    #region Miscellaneous

    /// <summary>
    /// Sets the controls to their no-filter state: empty dates and times and zero speeds, which
    /// validateDTFields treats as unset.
    /// </summary>
    void resetFilter()
    {
        endDatePicker.NullableValue = null;
        startDatePicker.NullableValue = null;
        endTimePicker.Value = null;
        startTimePicker.Value = null;
        radSpinEditor2.Value = decimal.Zero;
        radSpinEditor1.Value = decimal.Zero;
    }

    // Resources
    protected override void Dispose(bool disposing) // Releases all resources.
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    // Windows Form Designer generated code
    void InitializeComponent()
    {
        // Create controls
        radSplitContainer3 = new RadSplitContainer();
        splitPanel3 = new SplitPanel();
        radGroupBox4 = new RadGroupBox();
        radCheckBox1 = new RadCheckBox();
        btnReset = new RadButton();
        btnToCSV = new RadButton();
        btnDisplay = new RadButton();
        radGroupBox3 = new RadGroupBox();
        radSpinEditor1 = new RadSpinEditor();
        radSpinEditor2 = new RadSpinEditor();
        radLabel2 = new RadLabel();
        radLabel3 = new RadLabel();
        startTimePicker = new RadTimePicker();
        endTimePicker = new RadTimePicker();
        endDatePicker = new RadDateTimePicker();
        startDatePicker = new RadDateTimePicker();
        radGroupBox1 = new RadGroupBox();
        radButton5 = new RadButton();
        radButton1 = new RadButton();
        splitPanel2 = new SplitPanel();
        splitPanel1 = new SplitPanel();
        radGridView = new RadGridView();

        // Initialise controls
        ((System.ComponentModel.ISupportInitialize)radSplitContainer3).BeginInit();
        radSplitContainer3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitPanel3).BeginInit();
        splitPanel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)radGroupBox4).BeginInit();
        radGroupBox4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)radCheckBox1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)btnReset).BeginInit();
        ((System.ComponentModel.ISupportInitialize)btnToCSV).BeginInit();
        ((System.ComponentModel.ISupportInitialize)btnDisplay).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radGroupBox3).BeginInit();
        radGroupBox3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)radSpinEditor1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radSpinEditor2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radLabel2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radLabel3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)startTimePicker).BeginInit();
        ((System.ComponentModel.ISupportInitialize)endTimePicker).BeginInit();
        ((System.ComponentModel.ISupportInitialize)endDatePicker).BeginInit();
        ((System.ComponentModel.ISupportInitialize)startDatePicker).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radGroupBox1).BeginInit();
        radGroupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)radButton5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radButton1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitPanel2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitPanel1).BeginInit();
        splitPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)radGridView).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radGridView.MasterTemplate).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        SuspendLayout();

        // radSplitContainer3
        radSplitContainer3.Controls.Add(splitPanel3);
        radSplitContainer3.Controls.Add(splitPanel2);
        radSplitContainer3.Controls.Add(splitPanel1);
        radSplitContainer3.Dock = DockStyle.Fill;
        radSplitContainer3.Location = new Point(0, 0);
        radSplitContainer3.Name = "radSplitContainer3";
        radSplitContainer3.Orientation = Orientation.Horizontal;
        radSplitContainer3.RootElement.MinSize = new Size(25, 25);
        radSplitContainer3.Size = new Size(1272, 690);
        radSplitContainer3.TabIndex = 0;
        radSplitContainer3.TabStop = false;

        // splitPanel3
        splitPanel3.Controls.Add(radGroupBox4);
        splitPanel3.Controls.Add(radGroupBox3);
        splitPanel3.Controls.Add(radGroupBox1);
        splitPanel3.Location = new Point(0, 0);
        splitPanel3.Name = "splitPanel3";
        splitPanel3.RootElement.MinSize = new Size(25, 25);
        splitPanel3.Size = new Size(1272, 93);
        splitPanel3.SizeInfo.AutoSizeScale = new SizeF(0F, -0.1969697F);
        splitPanel3.SizeInfo.SplitterCorrection = new Size(0, -134);
        splitPanel3.TabIndex = 0;
        splitPanel3.TabStop = false;

        // radGroupBox4
        radGroupBox4.AccessibleRole = AccessibleRole.Grouping;
        radGroupBox4.Controls.Add(radCheckBox1);
        radGroupBox4.Controls.Add(btnReset);
        radGroupBox4.Controls.Add(btnToCSV);
        radGroupBox4.Controls.Add(btnDisplay);
        radGroupBox4.Enabled = false;
        radGroupBox4.HeaderText = "Map";
        radGroupBox4.Location = new Point(375, 3);
        radGroupBox4.Name = "radGroupBox4";
        radGroupBox4.Size = new Size(154, 82);
        radGroupBox4.TabIndex = 4;
        radGroupBox4.Text = "Map";

        // radCheckBox1
        radCheckBox1.Enabled = false;
        radCheckBox1.Location = new Point(12, 21);
        radCheckBox1.Name = "radCheckBox1";
        radCheckBox1.Size = new Size(72, 18);
        radCheckBox1.TabIndex = 4;
        radCheckBox1.Text = "Sync tables";

        // btnReset
        btnReset.Location = new Point(92, 48);
        btnReset.Name = "btnReset";
        btnReset.Size = new Size(50, 24);
        btnReset.TabIndex = 2;
        btnReset.Text = "Export";
        btnReset.Click += new EventHandler(exportToCSV);

        // btnToCSV
        btnToCSV.Location = new Point(92, 18);
        btnToCSV.Name = "btnToCSV";
        btnToCSV.Size = new Size(50, 24);
        btnToCSV.TabIndex = 1;
        btnToCSV.Text = "Reset";
        btnToCSV.Click += new EventHandler(reset);

        // btnDisplay
        btnDisplay.Location = new Point(12, 48);
        btnDisplay.Name = "btnDisplay";
        btnDisplay.Size = new Size(72, 24);
        btnDisplay.TabIndex = 0;
        btnDisplay.Text = "Populate";
        btnDisplay.Click += new EventHandler(display);

        // radGroupBox3
        radGroupBox3.AccessibleRole = AccessibleRole.Grouping;
        radGroupBox3.Controls.Add(radSpinEditor1);
        radGroupBox3.Controls.Add(radSpinEditor2);
        radGroupBox3.Controls.Add(radLabel2);
        radGroupBox3.Controls.Add(radLabel3);
        radGroupBox3.Controls.Add(startTimePicker);
        radGroupBox3.Controls.Add(endTimePicker);
        radGroupBox3.Controls.Add(endDatePicker);
        radGroupBox3.Controls.Add(startDatePicker);
        radGroupBox3.Enabled = false;
        radGroupBox3.HeaderText = "Filter";
        radGroupBox3.Location = new Point(91, 3);
        radGroupBox3.Name = "radGroupBox3";
        radGroupBox3.Size = new Size(278, 82);
        radGroupBox3.TabIndex = 2;
        radGroupBox3.Text = "Filter";
        radGroupBox3.UseMnemonic = false;

        // radSpinEditor1
        radSpinEditor1.Location = new Point(211, 50);
        radSpinEditor1.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
        radSpinEditor1.Name = "radSpinEditor1";
        radSpinEditor1.Size = new Size(55, 20);
        radSpinEditor1.TabIndex = 5;
        radSpinEditor1.TabStop = false;
        radSpinEditor1.TextAlignment = HorizontalAlignment.Center;

        // radSpinEditor2
        radSpinEditor2.Location = new Point(211, 20);
        radSpinEditor2.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
        radSpinEditor2.Name = "radSpinEditor2";
        radSpinEditor2.Size = new Size(55, 20);
        radSpinEditor2.TabIndex = 4;
        radSpinEditor2.TabStop = false;
        radSpinEditor2.TextAlignment = HorizontalAlignment.Center;

        // radLabel2
        radLabel2.Location = new Point(22, 51);
        radLabel2.Name = "radLabel2";
        radLabel2.Size = new Size(19, 18);
        radLabel2.TabIndex = 7;
        radLabel2.Text = "To:";

        // radLabel3
        radLabel3.Location = new Point(9, 21);
        radLabel3.Name = "radLabel3";
        radLabel3.Size = new Size(32, 18);
        radLabel3.TabIndex = 6;
        radLabel3.Text = "Speed:";

        // startTimePicker
        startTimePicker.Location = new Point(135, 50);
        startTimePicker.MaxValue = new DateTime(9999, 12, 31, 23, 59, 59, 0);
        startTimePicker.MinValue = new DateTime(0L);
        startTimePicker.Name = "startTimePicker";
        startTimePicker.Size = new Size(70, 20);
        startTimePicker.TabIndex = 3;
        startTimePicker.TabStop = false;
        startTimePicker.Value = null;

        // endTimePicker
        endTimePicker.Location = new Point(135, 20);
        endTimePicker.MaxValue = new DateTime(9999, 12, 31, 23, 59, 59, 0);
        endTimePicker.MinValue = new DateTime(0L);
        endTimePicker.Name = "endTimePicker";
        endTimePicker.Size = new Size(70, 20);
        endTimePicker.TabIndex = 2;
        endTimePicker.TabStop = false;
        endTimePicker.Value = null;

        // endDatePicker
        endDatePicker.Location = new Point(49, 50);
        endDatePicker.Name = "endDatePicker";
        endDatePicker.Size = new Size(80, 20);
        endDatePicker.TabIndex = 1;
        endDatePicker.TabStop = false;
        endDatePicker.Text = "2021/05/03";
        endDatePicker.Value = new DateTime(2021, 5, 3, 7, 55, 46, 28);

        // startDatePicker
        startDatePicker.Location = new Point(49, 20);
        startDatePicker.Name = "startDatePicker";
        startDatePicker.Size = new Size(80, 20);
        startDatePicker.TabIndex = 0;
        startDatePicker.TabStop = false;
        startDatePicker.Text = "2021/05/03";
        startDatePicker.Value = new DateTime(2021, 5, 3, 7, 55, 46, 34);

        // radGroupBox1
        radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
        radGroupBox1.Controls.Add(radButton5);
        radGroupBox1.Controls.Add(radButton1);
        radGroupBox1.HeaderText = "Logs";
        radGroupBox1.Location = new Point(11, 3);
        radGroupBox1.Name = "radGroupBox1";
        radGroupBox1.Size = new Size(74, 82);
        radGroupBox1.TabIndex = 1;
        radGroupBox1.Text = "Logs";

        // radButton5
        radButton5.DialogResult = DialogResult.Cancel;
        radButton5.Location = new Point(12, 48);
        radButton5.Name = "radButton5";
        radButton5.Size = new Size(50, 24);
        radButton5.TabIndex = 2;
        radButton5.Text = "Back";
        radButton5.Click += new EventHandler(cancel);

        // radButton1
        radButton1.Location = new Point(12, 18);
        radButton1.Name = "radButton1";
        radButton1.Size = new Size(50, 24);
        radButton1.TabIndex = 1;
        radButton1.Text = "Select";
        radButton1.Click += new EventHandler((object sender, EventArgs e) =>
        {
            using (var check = new CheckListDialog(dirs, indices))
            {
                if (check.ShowDialog() != DialogResult.OK) return;
                indices = (int[])check.Tag;
            }
            radGroupBox3.Enabled = radGroupBox4.Enabled = true;
            DateTime minimal = indices.Min(getStartDate);
            DateTime maximal = indices.Max(getEndDate);
            DatePickerHelper.SetRange(startDatePicker, minimal, maximal);
            DatePickerHelper.SetRange(endDatePicker, minimal, maximal);

            createMarkers();
        });

        // splitPanel2
        splitPanel2.Location = new Point(0, 97);
        splitPanel2.Name = "splitPanel2";
        splitPanel2.RootElement.MinSize = new Size(25, 25);
        splitPanel2.Size = new Size(1272, 513);
        splitPanel2.SizeInfo.AutoSizeScale = new SizeF(0F, 0.4188661F);
        splitPanel2.SizeInfo.SplitterCorrection = new Size(0, 286);
        splitPanel2.TabIndex = 1;
        splitPanel2.TabStop = false;

        // splitPanel1
        splitPanel1.Controls.Add(radGridView);
        splitPanel1.Location = new Point(0, 614);
        splitPanel1.Name = "splitPanel1";
        splitPanel1.RootElement.MinSize = new Size(25, 25);
        splitPanel1.Size = new Size(1272, 76);
        splitPanel1.SizeInfo.AutoSizeScale = new SizeF(0F, -0.2218964F);
        splitPanel1.SizeInfo.SplitterCorrection = new Size(0, -152);
        splitPanel1.TabIndex = 2;
        splitPanel1.TabStop = false;

        // radGridView1
        radGridView.Dock = DockStyle.Fill;
        radGridView.Location = new Point(0, 0);
        radGridView.Name = "radGridView1";
        radGridView.Size = new Size(1272, 76);
        radGridView.TabIndex = 0;

        // BingMap

        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = radButton5;
        ClientSize = new Size(1272, 690);
        Controls.Add(radSplitContainer3);
        Name = "BingMap";
        ShowIcon = false;
        ShowInTaskbar = false;
        Text = "Harborline Freight - Bing Map";
        Load += new EventHandler(BingMap_Load);

        // Other
        ((System.ComponentModel.ISupportInitialize)radSplitContainer3).EndInit();
        radSplitContainer3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitPanel3).EndInit();
        splitPanel3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)radGroupBox4).EndInit();
        radGroupBox4.ResumeLayout(false);
        radGroupBox4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)radCheckBox1).EndInit();
        ((System.ComponentModel.ISupportInitialize)btnReset).EndInit();
        ((System.ComponentModel.ISupportInitialize)btnToCSV).EndInit();
        ((System.ComponentModel.ISupportInitialize)btnDisplay).EndInit();
        ((System.ComponentModel.ISupportInitialize)radGroupBox3).EndInit();
        radGroupBox3.ResumeLayout(false);
        radGroupBox3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)radSpinEditor1).EndInit();
        ((System.ComponentModel.ISupportInitialize)radSpinEditor2).EndInit();
        ((System.ComponentModel.ISupportInitialize)radLabel2).EndInit();
        ((System.ComponentModel.ISupportInitialize)radLabel3).EndInit();
        ((System.ComponentModel.ISupportInitialize)startTimePicker).EndInit();
        ((System.ComponentModel.ISupportInitialize)endTimePicker).EndInit();
        ((System.ComponentModel.ISupportInitialize)endDatePicker).EndInit();
        ((System.ComponentModel.ISupportInitialize)startDatePicker).EndInit();
        ((System.ComponentModel.ISupportInitialize)radGroupBox1).EndInit();
        radGroupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)radButton5).EndInit();
        ((System.ComponentModel.ISupportInitialize)radButton1).EndInit();
        ((System.ComponentModel.ISupportInitialize)splitPanel2).EndInit();
        ((System.ComponentModel.ISupportInitialize)splitPanel1).EndInit();
        splitPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)radGridView.MasterTemplate).EndInit();
        ((System.ComponentModel.ISupportInitialize)radGridView).EndInit();
        ((System.ComponentModel.ISupportInitialize)this).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// Used with Max over the selected indices to find the latest day any chosen log reaches, which
    /// caps the date pickers' range.
    /// </summary>
    DateTime getEndDate(int o)
    {
        return EventList[o].EndTime.Date;
    }

    /// <summary>
    /// Used with Min over the selected indices to find the earliest day any chosen log starts,
    /// which is the lower end of the date pickers' range.
    /// </summary>
    DateTime getStartDate(int o)
    {
        return EventList[o].StartTime.Date;
    }

    #endregion
}
