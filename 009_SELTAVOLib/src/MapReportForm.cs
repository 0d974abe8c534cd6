/*
 * Shows each loaded data file as its own page with a map of pins and two grids, lets the user
 * filter rows by the criteria inputs or by a map area, and steps through locations on a timer.
 * Choosing a folder runs LoadFolder, which makes one page per usable source and puts a
 * MapViewState in the page's Tag; the selected page's state is held in activeState, and nearly
 * every handler works on it. A page's map and grids are built on first display by
 * BuildPageContent, and RefreshActivePage rebuilds the summary table, grids, pins and labels only
 * when the page's filter has changed since it was last shown. Pin clicks, grid row changes and tab
 * switches keep the highlighted pin and the grid filters in step. The state's IsBusy flag is set
 * to false whenever the code itself moves rows, so that OnGridCurrentRowChanged ignores those
 * changes.
 */
using GemBox.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Map;

/// <summary>
/// Each page of pageView carries its own MapViewState, and most members read or write the one in
/// activeState rather than taking a state as a parameter; ApplyCriteriaToPage and ApplyAreaToPage
/// take the page explicitly because ApplyFilter may run them over every page.
/// </summary>
public sealed class MapReportForm : RadForm
{
  // Members

  // ..Data

  private DataTable emptySummaryTable;
  /// <summary>
  /// Directory of the loaded folder's config file, set only once at least one page has been
  /// created; it is the export dialog's start folder and is passed to MapForm.
  /// </summary>
  private string dataFolder;
  /// <summary>
  /// Data sources that became pages, in page order; OnReferenceClick hands the whole list to
  /// MapForm.
  /// </summary>
  private List<FlagSourceBase> sources;
  /// <summary>
  /// Null before a folder loads and after reset; SetLoadedState and OnResetClick disable the group
  /// boxes whose buttons have handlers that read it.
  /// </summary>
  private MapViewState activeState;

  // ..Status

  private bool isRunning;

  // ..Strings

  private string baseTitle;

  // ..Timer

  private Timer runTimer;
  private System.ComponentModel.IContainer components;

  // ..UI

  // .... Controls - Layout

  private RadSplitContainer layoutSplitContainer;
  private SplitPanel selectSplitPanel;
  private SplitPanel gridSplitPanel;
  private RadPageView pageView;

  // .... Controls - Group boxes

  private RadGroupBox loadGroupBox;
  private RadButton resetButton;
  private RadSplitButton loadSplitButton;

  private RadGroupBox timeGroupBox;

  private RadGroupBox runGroupBox;
  private RadSpinEditor periodSpinEditor;
  private RadGroupBox applyGroupBox;
  private RadButton applyButton;
  private RadCheckBox allPagesCheckBox;
  private RadButton stopButton;
  private RadButton startButton;
  private RadButton clearButton;
  private RadButton exportButton;

  private RadGroupBox criteriaGroupBox;

  private RadSpinEditor maxSecondsSpinEditor;
  private RadSpinEditor minSecondsSpinEditor;

  private RadGroupBox areaGroupBox;
  private RadButton referenceButton;
  private RadButton areaButton;
  private RadCheckBox showLabelsCheckBox;

  // .... Controls - Labels

  private RadLabel toLabel;
  private RadLabel fromLabel;
  private RadLabel yesNoLabel;
  private RadLabel identifierLabel;
  private RadLabel periodLabel;

  // .... Controls - Text boxes

  private RadTextBox yesNoTextBox;
  private RadTextBox identifierTextBox;

  // .... Controls - Time pickers

  private RadTimePicker endTimePicker;
  private RadTimePicker startTimePicker;

  // .... Controls - Date time pickers

  private RadDateTimePicker endDatePicker;
  private RadDateTimePicker startDatePicker;

  // ..Visual

  private System.Drawing.Color pinColor = System.Drawing.Color.Red;
  /// <summary>
  /// HighlightPin and UnhighlightPin switch a pin between these two colours and sizes, and every
  /// pin ShowPins creates starts with pinColor and pinSize.
  /// </summary>
  private System.Drawing.Color selectedPinColor = System.Drawing.Color.Black;
  private System.Drawing.Size pinSize = new System.Drawing.Size(12, 18);
  private System.Drawing.Size selectedPinSize = new System.Drawing.Size(14, 21);

  /// <summary>
  /// A single input behavior shared by all maps: ShowActivePage moves it to the shown page's map
  /// and points it at that page's region layer each time a page is shown.
  /// </summary>
  private PolygonSelectBehavior polygonBehavior = new PolygonSelectBehavior();

  // Constructors

  public MapReportForm()
  {
    InitializeComponent();

    // Kept apart from Text so LoadFolder can append the folder path and OnResetClick can restore
    // the plain title.
    baseTitle = Strings.Get(1739846190) + MonthCodes.FormatYearMonth(2403);

    Text = baseTitle;
  }

  // Controller

  // ..Handle events

  private void OnFormLoad(
    object sender,
    EventArgs
    e)
  {
    // The top panel holds the group boxes; its splitter is locked so that panel keeps its height
    // and only the page area resizes.
    SplitPanelExtensions.FixSplitPanelHeight(layoutSplitContainer.SplitPanels[0]);
    layoutSplitContainer.Splitters[0].Fixed = true;

    WindowState = FormWindowState.Maximized;

    PageViewExtensions.ApplyViewPadding(pageView);

    UiHelper.SetTitle(Strings.Get(1739846159));
    UiHelper.ApplyCulture();

    // When the check fails, the form closes before any handler below is attached or any control is
    // prepared.
    if (!LicenseChecker.Check())
    {
      Close();

      return;
    }

    // The spreadsheet library's license is set here, before OnExportClick creates an ExcelFile.
    SpreadsheetInfo.SetLicense(Strings.Get(1739846253));

    // ..Initialize page view's button panel

    RadPageViewStripElement
      stripElement = (RadPageViewStripElement)pageView.ViewElement;

    StripViewButtonsPanel
      buttonsPanel = stripElement.ItemContainer.ButtonsPanel;

    // Only the item list and the two scroll buttons are shown on the outer strip; each then gets
    // its own image, a 20 by 20 minimum size and a tooltip.
    stripElement.StripButtons =
      StripViewButtons.ItemList |
      StripViewButtons.LeftScroll |
      StripViewButtons.RightScroll;

    buttonsPanel.ItemListButton.
      Image = StronglyTypedResources.GetImageFirst();

    buttonsPanel.ItemListButton.
      MinSize = new System.Drawing.Size(20, 20);

    buttonsPanel.ItemListButton.
      ToolTipText = Strings.Get(1739846215);

    buttonsPanel.ScrollLeftButton.
      Image = StronglyTypedResources.GetImageSecond();

    buttonsPanel.ScrollLeftButton.
      MinSize = new System.Drawing.Size(20, 20);

    buttonsPanel.ScrollLeftButton.
      ToolTipText = Strings.Get(1739846238);

    buttonsPanel.ScrollRightButton.
      Image = StronglyTypedResources.GetImageThird();

    buttonsPanel.ScrollRightButton.
      MinSize = new System.Drawing.Size(20, 20);

    buttonsPanel.ScrollRightButton.
      ToolTipText = Strings.Get(1739845032);

    // ..Hide pages with errors from the item list menu

    pageView.ItemListMenuDisplaying += (menuSender, menuArgs) =>
    {
      // Looking a page up by item text works because LoadFolder gives each page the same Name and
      // Text, the source name. Pages whose state holds a SortKey message are collapsed from the
      // menu, and when every item is collapsed the menu is cancelled and a warning is shown
      // instead of an empty list.
      bool
        allHidden = true;
      
      for (int
        i = 0;
        i < menuArgs.Items.Count;
        ++i)
      {
        if ((pageView
          .Pages[menuArgs.Items[i].Text].Tag as MapViewState)
          .SortKey
            != string.Empty)
        {
          menuArgs.Items[i].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
        }
        else
        {
          allHidden = false;
        }
      }

      if (allHidden)
      {
        menuArgs.Cancel = true;

        UiHelper.ShowWarning(Strings.Get(1739844667));
      }
    };

    // ..Clear controls

    DatePickerHelper.CenterText(startDatePicker);
    DatePickerHelper.CenterText(endDatePicker);

    TimePickerExtensions.ApplyDefaults(startTimePicker, null);
    TimePickerExtensions.ApplyDefaults(endTimePicker, null);

    // Limits the run period to 1 through 5; OnStartClick turns it into the timer interval in
    // milliseconds.
    SpinEditorExtensions.SetRange(periodSpinEditor,
    1.0m,
    5.0m);

    // ..Initialize remaining controls

    ClearInputs();

    loadSplitButton.DropDownButtonElement.ToolTipText = Strings.Get(1739845051);
    resetButton.ButtonElement.ToolTipText = Strings.Get(1739845003);
    clearButton.ButtonElement.ToolTipText = Strings.Get(1739845092);
    allPagesCheckBox.ButtonElement.ToolTipText = Strings.Get(1739845119);

    // ....Instantiate folder selection menu

    SplitButtonMenu folderMenu = new SplitButtonMenu(
    this,
    loadSplitButton.DropDownButtonElement,
    Paths.DataFolder,
    Strings.Get(1739844902),
    10);

    // Picking a folder from this menu reaches LoadFolder through OnFolderSelected.
    folderMenu.SetSelectionHandler(OnFolderSelected);

    // ..Initialize empty summary table

    emptySummaryTable = CreateSummaryTable();
  }

  private void OnFolderSelected(
    object sender,
    PageSelectionEventArgs
    e)
  {
    // ..Call handler

    LoadFolder(e.Path);
  }

  /// <summary>
  /// Reads the folder's config file, turns each listed file with an accepted header into a data
  /// source, and keeps those with at least one located row. Only when at least one is kept does it
  /// set dataFolder and sources, add one page per source, bound the date pickers and enable the
  /// controls. Every earlier exit leaves the form as it was.
  /// </summary>
  private void LoadFolder(
    string
    folderPath)
  {
    // ..Prepare data source list

    List<FlagSourceBase>
      candidates;

    // ..Prepare count of files of a valid type

    int
      validCount;

    // ..Attempt to get data folder information file contents

    ConfigFile
      configFile;

    // No warning is shown here when TryLoad fails; the load just ends.
    if (!ConfigFile.TryLoad(
    folderPath,
    out configFile,
    true))
    {
      return;
    }

    // ..Warn user on empty file list

    if (configFile.Files.Count == 0)
    {
      // ....Warn user

      UiHelper.ShowWarning(Strings.Get(1739844913));

      return;
    }

    // ..Initialize count of files of a valid type

    validCount = 0;

    // ..Initialize data source list

    candidates = new List<FlagSourceBase>(configFile.Files.Count);

    // ..Indicate processing in progress

    Cursor.Current = Cursors.WaitCursor;

    // ..Iterate over file name list

    for (int
      i = 0;
      i < configFile.Files.Count;
      ++i)
    {
      // ....Prepare file path

      string
        filePath =
        configFile.DirectoryPath +
        Strings.Get(1739844960) +
        configFile.Files[i];

      // ....Attempt to retrieve information from data file header

      Measurement
        measurement;

      // A file whose header cannot be read is skipped without counting toward validCount.
      if (!FlagSourceBase.TryReadHeader(
      filePath,
      out measurement))
      {
        continue;
      }

      // ....Check file type for validity

      switch (measurement.Index)
      {
        // Only these header index values count as a valid type; any other file is skipped.
        case 4:
        case 5:
        case 3:
        case 10:
          break;

        default:
          continue;
      }

      // ..Update count of files of a valid type

      validCount++;

      // ....Attempt to create data source

      FlagSourceBase
        source;

      // validCount has already been raised, so a valid file that fails creation or has no located
      // row still counts, and the gap to candidates.Count triggers the skipped-files warning
      // below. For example, three valid files where one fails creation and one has only zero
      // latitudes give a validCount of 3 and one candidate.
      if (!FlagSourceBase.TryCreate(
      filePath,
      out source,
      SearchMode.Standalone,
      false,
      SearchScope.All))
      {
        continue;
      }

      // ....Check data source for rows with a location

      DataColumn latitudeColumn = source.Table.Columns[Strings.Get(1739844968)];

      // A row counts as located when its latitude is neither DBNull nor exactly zero; the same
      // test is used in ApplyCriteriaToPage.
      if (
        RowEnumerator.Rows(source.Table)
        .Where(row => !row.IsNull(latitudeColumn) && (double)row[latitudeColumn] != 0d)
        .Any()
        )
      {
        // ..Store candidate

        candidates.Add(source);
      }
    }

    // ..Discontinue processing indication

    Cursor.Current = Cursors.Default;

    // ..Warn user when no file is of a valid type

    if (validCount == 0)
    {
      UiHelper.ShowWarning(Strings.Get(1739844991));

      return;
    }

    // ..Warn user on skipped files

    if (validCount != candidates.Count)
    {
      UiHelper.ShowWarning(Strings.Get(1739844751));
    }

    // When every valid file was dropped, the skipped-files warning has already been shown and the
    // load ends with nothing kept.
    if (candidates.Count == 0)
    {
      return;
    }

    // ..Begin keeping data sources

    dataFolder = configFile.DirectoryPath;
    sources = candidates;

    Text =
      baseTitle +
      Strings.Get(1739844817) +
      dataFolder;

    // ..Iterate over data source list

    for (int
      i = 0;
      i < candidates.Count;
      ++i)
    {
      // ....Add page for current data source

      pageView.Pages.Add(

      new RadPageViewPage(
      candidates[i].Name)

      {
        Name = candidates[i].Name,

        Tag = new MapViewState(candidates[i])
      });
    }

    // ..Update controls

    // ....Prepare earliest date

    DateTime
      earliestDate =
      candidates.
      Min(candidate => candidate.StartTime.Date);

    // ....Prepare latest date

    DateTime
      latestDate =
      candidates.
      Max(candidate => candidate.EndTime.Date);

    // ....Set date picker bounds

    DatePickerHelper.SetRange(startDatePicker, earliestDate, latestDate);
    // Both pickers get the same bounds: the earliest start date and the latest end date over all
    // kept sources.
    DatePickerHelper.SetRange(endDatePicker, earliestDate, latestDate);

    // ....Allow applying to all pages only for several pages

    allPagesCheckBox.Enabled = candidates.Count > 1;

    // Area selection is offered only with several pages, like the all-pages option, because
    // OnAreaClick always applies the area to every page.
    areaGroupBox.Enabled = candidates.Count > 1;

    // ....Select first page

    pageView.SelectedPage = pageView.Pages[0];

    // The page-changed handler is attached only after the first page is selected, so that
    // selection does not run OnSelectedPageChanged; activeState is set and the page is shown
    // directly below instead. OnResetClick detaches both handlers, so a later load does not attach
    // them twice.
    pageView.SelectedPageChanged +=
      OnSelectedPageChanged;

    showLabelsCheckBox.ToggleStateChanged +=
      OnShowLabelsChanged;

    activeState = (MapViewState)
      pageView.SelectedPage.Tag;

    // ....Show selected page

    ShowActivePage();

    // ....Ready to begin run

    SetLoadedState(true);

    UiHelper.ShowInfo(Strings.Get(1739844827));
  }

  /// <summary>
  /// Switches between the unloaded state, where only loading is possible, and the loaded state.
  /// areaGroupBox is set separately by LoadFolder and OnResetClick because it also depends on the
  /// page count.
  /// </summary>
  private void SetLoadedState(bool loaded)
  {
    loadSplitButton.Enabled = !loaded;
    resetButton.Enabled = loaded;
    timeGroupBox.Enabled = loaded;
    criteriaGroupBox.Enabled = loaded;
    applyGroupBox.Enabled = loaded;
    runGroupBox.Enabled = loaded;
  }
    
  /// <summary>
  /// Returns the form to the unloaded state. Both handlers are detached before the pages are
  /// cleared and the check box is reset, so neither OnSelectedPageChanged nor ShowLabels runs while
  /// pages are removed or once activeState is null. dataFolder and sources keep their values until
  /// the next load replaces them.
  /// </summary>
  private void OnResetClick(
    object sender,
    EventArgs
    e)
  {
    // ..Free data sources for garbage collection

    pageView.SelectedPageChanged -=
      OnSelectedPageChanged;

    pageView.Pages.Clear();

    activeState = null;

    // ..Reset controls

    allPagesCheckBox.Enabled = true;
    allPagesCheckBox.Checked = false;

    showLabelsCheckBox.ToggleStateChanged -=
      OnShowLabelsChanged;

    showLabelsCheckBox.ToggleState =
    Telerik.WinControls.Enumerations.ToggleState.Off;

    periodSpinEditor.Value = 1.0m;

    ClearInputs();

    // ..Reset ability to begin

    SetLoadedState(false);
    areaGroupBox.Enabled = false;

    // ..Indicate no data loaded

    Text = baseTitle;
  }

  /// <summary>
  /// Loads the new page's saved criteria back into the inputs, so each page keeps its own criteria,
  /// and then shows the page.
  /// </summary>
  private void OnSelectedPageChanged(
    object sender,
    EventArgs
    e)
  {
    // ..Check for no selected page

    if (pageView.SelectedPage == null)
    {
      return;
    }

    // ..Update current page state

    activeState = (MapViewState)
    pageView.SelectedPage.Tag;

    // ..Update filter controls

    startDatePicker.NullableValue = activeState.StartDate;
    endDatePicker.NullableValue = activeState.EndDate;
    startTimePicker.Value = activeState.MinDate;
    endTimePicker.Value = activeState.MaxDate;
    minSecondsSpinEditor.Value = activeState.MinValue;
    maxSecondsSpinEditor.Value = activeState.MaxValue;
    identifierTextBox.Text = activeState.GroupKey;
    yesNoTextBox.Text = activeState.Note;

    // ..Show current page

    ShowActivePage();
  }

  /// <summary>
  /// A page is built while its Mode equals LoadState.None; RefreshActivePage then copies Period
  /// into Mode.
  /// </summary>
  private void ShowActivePage()
  {
    // ..Build page content at first opportunity

    if (activeState.Mode == LoadState.None)
    {
      BuildPageContent();
    }

    // ..Attach area selection to current map

    activeState.Map.InputBehavior = polygonBehavior;

    polygonBehavior.PolygonLayer = activeState.RegionLayer;

    RefreshActivePage();
  }

  /// <summary>
  /// Creates the page's map above a two-tab view holding the summary and detail grids, and stores
  /// every piece in activeState. The container is added to pageView.SelectedPage, so this must run
  /// only while activeState belongs to the selected page, as ShowActivePage ensures.
  /// </summary>
  private void BuildPageContent()
  {
    // ..Create details map

    RadMap
      map = new RadMap
        {Dock = DockStyle.Fill};

    MapExtensions.ConfigureMap(map);

    // ....Add layers

    MapLayer
      baseLayer = new MapLayer(Strings.Get(1739844624)),

      pinLayer = new MapLayer(Strings.Get(1739844632))
        {IsVisible = false},

      regionLayer = new MapLayer(Strings.Get(1739844704));

    // BaseLayer receives the pins from ShowPins, the hidden PinLayer receives the callouts from
    // ShowLabels, and the region layer is the one ShowActivePage hands to the polygon behavior.
    map.Layers.Add(baseLayer);
    map.Layers.Add(pinLayer);
    map.Layers.Add(regionLayer);

    // ....Add mouse handler

    map.MouseDown += OnMapMouseDown;
    
    // ..Create grid pages

    RadPageView
      tabs =
      new RadPageView
        {Dock = DockStyle.Fill};

    // After the padding is applied, the complement of StripViewButtons.None turns on every strip
    // button flag for the inner tabs.
    PageViewExtensions.ApplyViewPadding(tabs);

    ((RadPageViewStripElement)tabs.ViewElement)
      .StripButtons = ~StripViewButtons.None;

    RadPageViewPage
      // ....Create summary page
      summaryPage = new RadPageViewPage(Strings.Get(1739844712)),

      // ....Create detail page
      detailPage = new RadPageViewPage(Strings.Get(1739844731));

    // Both grids start read-only, without a group panel, and in cell selection; pin filtering
    // later switches the filtered grid to full-row multi-select.
    GridOptions
      gridOptions = new GridOptions
      {
        AllowEditRow = false,
        AllowAddNewRow = false,
        SelectionMode = GridViewSelectionMode.CellSelect,
        ShowGroupPanel = false
      };

    RadGridView
      // ....Create summary grid
      summaryGrid = new RadGridView
        {Dock = DockStyle.Fill},

      // ....Create detail grid
      detailGrid = new RadGridView
        {Dock = DockStyle.Fill};

    GridHelper.Configure(summaryGrid, gridOptions);
    GridHelper.Configure(detailGrid, gridOptions);

    // ....Add row change handlers

    summaryGrid.CurrentRowChanged += new CurrentRowChangedEventHandler(OnGridCurrentRowChanged);
    // Both grids share one row-change handler, which ignores rows while the state's IsBusy is
    // false.
    detailGrid.CurrentRowChanged += new CurrentRowChangedEventHandler(OnGridCurrentRowChanged);

    summaryPage.Controls.Add(summaryGrid);
    detailPage.Controls.Add(detailGrid);

    tabs.Pages.Add(summaryPage);
    tabs.Pages.Add(detailPage);

    // The summary tab is selected before OnDetailPageChanged is attached, so this first selection
    // causes no grid switch; LookupGrid and the column names are set below to match it.
    tabs.SelectedPage = summaryPage;

    // ....Synchronize grid-based selection with map-based selection

    tabs.SelectedPageChanged += OnDetailPageChanged;

    // ..Create split container

    // ....Create top panel

    SplitPanel
      topPanel = new SplitPanel();

    // ......Initialize

    topPanel.SizeInfo.AutoSizeScale =
      new System.Drawing.SizeF(0f, 0.3299845f);

    topPanel.SizeInfo.SplitterCorrection =
      new System.Drawing.Size(0, 169);

    // ....Create bottom panel

    SplitPanel
      bottomPanel = new SplitPanel();

    // ......Initialize

    bottomPanel.SizeInfo.AutoSizeScale =
      new System.Drawing.SizeF(0f, 0.3299845f);

    bottomPanel.SizeInfo.SplitterCorrection =
      new System.Drawing.Size(0, -169);

    // ......Nest map

    topPanel.Controls.Add(map);

    // ......Nest grid pages

    bottomPanel.Controls.Add(tabs);

    // ....Create horizontal container

    RadSplitContainer
      container = new RadSplitContainer
      {
        // ......Dock entire selected page
        Dock = DockStyle.Fill,

        // ......Allow vertical adjustments
        Orientation = System.Windows.Forms.Orientation.Horizontal
      };

    // ....Nest panels

    container.Controls.Add(topPanel);
    container.Controls.Add(bottomPanel);

    // ....Nest container in selected page

    pageView.SelectedPage
      .Controls.Add(container);

    // ..Store current page state

    activeState.Map =
      map;

    activeState.BaseLayer =
      baseLayer;

    activeState.PinLayer =
      pinLayer;

    activeState.RegionLayer =
      regionLayer;

    activeState.Tabs =
      tabs;

    activeState.MapPage =
      summaryPage;

    activeState.GridPage =
      detailPage;

    activeState.SummaryGrid =
      summaryGrid;

    activeState.DetailGrid =
      detailGrid;

    // The summary grid starts as LookupGrid, the grid that pin clicks filter and that the timer
    // steps through. The value and label names are the summary table's latitude and longitude
    // columns, as in the summary branch of OnDetailPageChanged.
    activeState.LookupGrid =
      summaryGrid;

    activeState.ValueColumnName =
    Strings.Get(1739844694);

    activeState.LabelColumnName =
    Strings.Get(1739845541);
  }

  // ....Synchronize current page filtered data, grids and map

  private bool RefreshActivePage()
  {
    // ......Return false when the filter is unchanged

    if (activeState.Mode == activeState.Period &&
    activeState.FilterText == activeState.SearchText)
    {
      // When the filter is unchanged, only the label layer is brought in line with the check box.
      ShowLabels();

      return false;
    }

    // Recording the shown Period and SearchText makes a later call with the same values return
    // early. ApplyCriteriaToPage and ApplyAreaToPage change these only on the pages they touch, so
    // with all pages ticked the other pages rebuild when they are next shown.
    activeState.Mode =
      activeState.Period;

    activeState.FilterText =
      activeState.SearchText;

    activeState.BaseLayer
      .Clear();

    // BaseLayer was just cleared, so no pin can remain selected.
    activeState.SelectedPin = null;

    // With IsBusy false, OnGridCurrentRowChanged ignores the row changes caused by rebinding; it
    // is set back to true at the end.
    activeState.IsBusy = false;

    // A page with a SortKey message gets the shared emptySummaryTable, which OnStartClick and
    // OnExportClick test by reference.
    activeState.FilteredTable =
      activeState.SortKey == string.Empty ?
      BuildSummaryTable() : emptySummaryTable;

    BindGrid(activeState.SummaryGrid, activeState.FilteredTable);
    // The detail grid shows the page's Table, which holds the rows left by the last criteria or
    // area filter.
    BindGrid(activeState.DetailGrid, activeState.Table);

    // With no message, pins are drawn from the summary table and the map fits them; otherwise the
    // map returns to its default area and the message is shown as a warning.
    if (activeState.SortKey == string.Empty)
    {
      ShowPins();

      ShowLabels();
    }
    else
    {
      MapExtensions.FocusDefaultArea(activeState.Map);

      ShowLabels();

      UiHelper.ShowWarning(activeState.SortKey);
    }

    activeState.IsBusy = true;

    // The result is true whenever the page was rebuilt, including when a SortKey warning was just
    // shown.
    return true;
  }

  /// <summary>
  /// Clearing DataSource first makes the assignment a change even when the same table object is
  /// bound again. Columns are then formatted and fitted, selection returns to single-cell mode, and
  /// the current row is cleared. RefreshActivePage calls this with IsBusy false, so the cleared row
  /// is not treated as a user's choice.
  /// </summary>
  private void BindGrid(
    RadGridView
    grid,
    DataTable
    table)
  {
    grid.DataSource = null;
    grid.DataSource = table;

    GridHelper.FormatColumns(grid);

    grid.BestFitColumns(BestFitColumnMode.AllCells);

    grid.MultiSelect = false;
    grid.SelectionMode = GridViewSelectionMode.CellSelect;

    grid.CurrentRow = null;
  }

  /// <summary>
  /// Applies the state's SearchText as a DataView row filter over the source's full table and
  /// copies the matching rows into a new table with the same columns. The source table is left
  /// unfiltered, so each call starts again from every row.
  /// </summary>
  private DataTable FilterTable(
    MapViewState
    state)
  {
    DataView
      view =
      state.Source.Table.AsDataView();

    view.RowFilter = state.SearchText;

    return view.ToTable();
  }

  // ....Create unique map pin positions table

  private DataTable BuildSummaryTable()
  {
    // Rows of the page's Table are grouped by the key column using ordinal comparison, and each
    // group becomes one summary row: the key, the row count, and the info, latitude and longitude
    // of its first row. Groups are sorted largest count first, and because OrderByDescending is
    // stable, equal counts keep their first-appearance order. For keys X, Y, X the result is X
    // with 2, then Y with 1.
    DataColumn
      keyColumn =
      activeState.Table.Columns[Strings.Get(1739845557)];

    DataTable
      summaryTable;

    DataColumn
      infoColumn =
      activeState.Table.Columns[Strings.Get(1739845507)],

      latitudeColumn =
      activeState.Table.Columns[Strings.Get(1739844968)],

      longitudeColumn =
      activeState.Table.Columns[Strings.Get(1739845601)];

    IOrderedEnumerable
      <RowGroup<string, int, DataRow>
    >
      groups =

      RowEnumerator
      .Rows(activeState.Table)

      .GroupBy(row => (string)row[keyColumn], StringComparer.Ordinal)

      .Select(grouping
        => new RowGroup<string, int, DataRow>(
          grouping.Key,
          grouping.Count(),
          grouping.First()))

      .OrderByDescending(rowGroup =>
        rowGroup.GetSecond());

    summaryTable = CreateSummaryTable();

    foreach (RowGroup<string, int, DataRow> group in groups)
    {
      // The values are listed in the column order of CreateSummaryTable, so that order and this
      // array must change together.
      summaryTable.Rows
        .Add(new object[]
        {
          group.GetFirst(),
          group.GetSecond(),

          group.GetThird()[infoColumn],
          group.GetThird()[latitudeColumn],
          group.GetThird()[longitudeColumn]
        });
    }

    return summaryTable;
  }

  /// <summary>
  /// Defines the summary layout used by BuildSummaryTable and by emptySummaryTable: a key, an int
  /// count, the info, and two double columns that ShowPins reads as latitude and longitude.
  /// OnFormLoad keeps one empty instance whose identity marks pages without data.
  /// </summary>
  private DataTable CreateSummaryTable()
  {
    DataTable
      table = new DataTable();

    table.Columns.AddRange(
    new DataColumn[]
    {
      new DataColumn(Strings.Get(1739845617)),
      new DataColumn(Strings.Get(1739845580), typeof(int)),
      new DataColumn(Strings.Get(1739845586)),
      new DataColumn(Strings.Get(1739844694), typeof(double)),
      new DataColumn(Strings.Get(1739845541), typeof(double))
    });

    return table;
  }

  // ....Update unfiltered map pins

  private void ShowPins()
  {
    // ..Prepare columns

    DataColumn
      latitudeColumn =
      activeState.FilteredTable.Columns[Strings.Get(1739844694)],

      longitudeColumn =
      activeState.FilteredTable.Columns[Strings.Get(1739845541)];

    // ..Retrieve map pin positions

    IEnumerable<PointG>
      positions =

      RowEnumerator.Rows(activeState.FilteredTable).
      
      Where(row => !row.IsNull(latitudeColumn)).
      
      Select(row => new PointG((double)row[latitudeColumn], (double)row[longitudeColumn])).
      
      Distinct();

    // Rows with a null latitude get no pin, and Distinct keeps one pin for each repeated position,
    // by PointG equality.
    activeState.BaseLayer.BeginUpdate();

    // extents starts from extreme values that the loop narrows, with North and East taking maxima
    // and South and West taking minima. Pins at (10, 20) and (12, 18) end with North 12, South 10,
    // East 20 and West 18.
    RectangleG
      extents =

      new RectangleG(
      double.MinValue,
      double.MaxValue,
      double.MaxValue,
      double.MinValue);

    foreach (PointG
      position in positions)
    {
      // ..Create pin

      MapPin
        pin = new MapPin(position)
        {
          BackColor = pinColor,
          Size = pinSize
        };

      // ..Add pin to map

      activeState.BaseLayer
        .Add(pin);
      
      // ..Update map extents
      
      extents.North =

      Math.Max(
      extents.North,
      position.Latitude);

      extents.South =

      Math.Min(
      extents.South,
      position.Latitude);

      extents.East =

      Math.Max(
      extents.East,
      position.Longitude);

      extents.West =

      Math.Min(
      extents.West,
      position.Longitude);
    }

    activeState.BaseLayer.EndUpdate();

    // ..Fit map to pin set

    activeState.Map.MapElement.BringIntoView(extents);
  }
  
  // ....Select the pin under the mouse and filter the grid by it

  private void OnMapMouseDown(
    object
    sender,
    MouseEventArgs
    e)
  {
    // ..Ignore while running

    if (isRunning) return;

    // ..Check if pin selection changed

    FilterDescriptorCollection filters;

    // The click point is converted to map coordinates and hit-tested against BaseLayer; a hit that
    // is not a MapPin becomes null, which this method treats as a deselection.
    PointG
      location =

      MapPointConverter.ToPointG(
      e.Location,
      activeState.Map.MapElement);

    MapPin pin;

    pin =

    activeState.BaseLayer.HitTest(location)
      as MapPin;

    // Clicking the selected pin again, or clicking empty map when nothing is selected, changes
    // nothing.
    if (pin == activeState.SelectedPin)
    {
      return;
    }

    // ..Prepare for pin filter change

    RadGridView
      grid = activeState.LookupGrid;

    // Filters go on LookupGrid, the grid of the visible tab, as equality tests on its value and
    // label columns, so that grid shows only the rows at the pin's position.
    filters = grid.FilterDescriptors;

    // ..Manage new selection 

    if (activeState.SelectedPin == null)
    {
      // ..Change to new pin as filter

      // ....Highlight

      HighlightPin(pin);

      // ....Suspend row handling

      activeState.IsBusy = false;

      // ....Start update pin filter

      filters.BeginUpdate();

      // ....Add pin latitude

      filters.Add(
        activeState.ValueColumnName,
        Telerik.WinControls.Data.
          FilterOperator.IsEqualTo,
        pin.Location.Latitude
      );

      // ....Add pin longitude

      filters.Add(
        activeState.LabelColumnName,
        Telerik.WinControls.Data.
          FilterOperator.IsEqualTo,
        pin.Location.Longitude
      );

      // ....Conclude update pin filter

      filters.EndUpdate();

      // ....Adjust grid selection

      grid.MultiSelect = true;

      grid.SelectionMode =
        GridViewSelectionMode.FullRowSelect;
    }
    else if (pin == null)
    {
      // ....Unhighlight

      UnhighlightPin(activeState.SelectedPin);

      // Filters can be empty here, for example when the pin was selected through a grid row rather
      // than a click; in that case only the highlight and the current row are cleared.
      if (filters.Count == 0)
      {
        // ....Suspend row handling

        activeState.IsBusy = false;
      }
      else
      {
        // ....Clear pin filter

        filters.Clear();

        // ....Adjust grid selection

        grid.MultiSelect = false;
        
        grid.SelectionMode =
          GridViewSelectionMode.CellSelect;
      }

      // ....Remove row selection

      activeState.LookupGrid.CurrentRow = null;

      // ....Enable row handling

      activeState.IsBusy = true;
    }
    else
    {
      // ..Change from last to new pin as filter

      // ....Unhighlight

      UnhighlightPin(activeState.SelectedPin);

      // ....Highlight

      HighlightPin(pin);

      // ....Start update pin filter

      filters.BeginUpdate();
      
      // Same case as above: a pin chosen from a grid row has no filter yet, so the grid is
      // switched to full-row multi-select before the first filter is added.
      if (filters.Count == 0)
      {
        // ....Suspend row handling

        activeState.IsBusy = false;

        // ....Adjust grid selection

        grid.MultiSelect = true;

        grid.SelectionMode =
          GridViewSelectionMode.FullRowSelect;
      }
      else
      {
        // ....Clear previous pin filter

        filters.Clear();
      }

      // ....Add pin latitude

      filters.Add(
        activeState.ValueColumnName,
        Telerik.WinControls.Data.
          FilterOperator.IsEqualTo,
        pin.Location.Latitude
      );

      // ....Add pin longitude

      filters.Add(
        activeState.LabelColumnName,
        Telerik.WinControls.Data.
          FilterOperator.IsEqualTo,
        pin.Location.Longitude
      );

      // ....Conclude update pin filter

      filters.EndUpdate();
    }

    // ..Store selected pin

    activeState.SelectedPin = pin;
    
    // ..Update map

    activeState.BaseLayer.ViewportUpdated(
      activeState.BaseLayer.Viewport,
      ViewportChangeAction.All);

    // The viewport update and refresh make the map redraw the pins whose size and colour just
    // changed.
    activeState.Map.Refresh();

    // ..Update grid

    grid.BestFitColumns(BestFitColumnMode.AllCells);
  }
  
  // ....Highlight the pin of the selected row on the current page

  private void OnGridCurrentRowChanged(
    object
    sender,
    CurrentRowChangedEventArgs
    e)
  {
    // IsBusy false marks row changes caused by this form's own code, which must not move the
    // highlight.
    if (!activeState.IsBusy)
    {
      // ..Not permitted

      return;
    }

    // ..Check for row with a location

    DataRow row =
      GridRowExtensions.GetDataRow(e.CurrentRow);

    MapPin pin;

    // ShowPins creates pins only for summary locations, so a located detail row may have no pin,
    // and then no pin is selected.
    if (activeState.IsNonZero(row))
    {
      // Pins are matched by exact equality with the coordinates stored in the row, read through
      // the current value and label column names.
      double
        latitude = (double)row[activeState.ValueColumnName],

        longitude = (double)row[activeState.LabelColumnName];

      // ..Find pin
      
      pin = (MapPin)activeState
        .BaseLayer.Overlays
        .FirstOrDefault(overlay =>
          overlay.Location.Latitude == latitude &&
          overlay.Location.Longitude == longitude
        );
    }
    else
    {
      pin = null;
    }

    // ..Check if pin selection changed

    if (pin == activeState.SelectedPin)
    {
      return;
    }

    // ..Manage new selection

    if (activeState.SelectedPin == null)
    {
      // ....Highlight

      HighlightPin(pin);
    }
    else if (pin == null)
    {
      // ....Unhighlight

      UnhighlightPin(activeState.SelectedPin);
    }
    else
    {
      // ....Unhighlight

      UnhighlightPin(activeState.SelectedPin);

      // ....Highlight
      
      HighlightPin(pin);
    }

    // ..Store selected pin

    activeState.SelectedPin = pin;
    
    // ..Update map

    activeState.BaseLayer.ViewportUpdated(
      activeState.BaseLayer.Viewport,
      ViewportChangeAction.All);

    activeState.Map.Refresh();
  }

  /// <summary>
  /// Removing and re-adding moves the pin to the end of BaseLayer.Overlays, which ShowLabels and
  /// OnGridCurrentRowChanged both walk. The pin object itself stays the same, so SelectedPin stays
  /// valid.
  /// </summary>
  private void HighlightPin(MapPin pin)
  {
    // ..Change pin style and bring it to the front

    activeState.BaseLayer
      .Remove(pin);

    pin.Size =
      selectedPinSize;

    pin.BackColor =
      selectedPinColor;

    activeState.BaseLayer
      .Add(pin);

    // ..Move map to selected pin

    if (!pin.IsInViewport)
    {
      activeState.Map
        .BringIntoView(pin.Location);
    }
  }

  /// <summary>
  /// Restores only the style; the pin keeps its new place in the overlay order.
  /// </summary>
  private void UnhighlightPin(MapPin pin)
  {
    pin.Size =
      pinSize;

    pin.BackColor =
      pinColor;
  }

  /// <summary>
  /// Makes the newly visible grid the LookupGrid and points the value and label names at its
  /// coordinate columns: the summary table's columns on the MapPage tab, the source table's columns
  /// on the other tab. It then copies the pin filter and selection mode from the grid being left,
  /// so a selected pin keeps filtering whichever grid is visible.
  /// </summary>
  private void OnDetailPageChanged(
    object
    sender,
    EventArgs
    e)
  {
    // ..Switch grid

    RadGridView previousGrid;

    if (activeState.Tabs.SelectedPage == activeState.MapPage)
    {
      // ..Switch from detail grid

      previousGrid = activeState.DetailGrid;

      // ....Switch to summary grid

      activeState.LookupGrid = activeState.SummaryGrid;

      activeState.ValueColumnName =
        Strings.Get(1739844694);

      activeState.LabelColumnName =
        Strings.Get(1739845541);
    }
    else
    {
      // ..Switch from summary grid
      
      previousGrid = activeState.SummaryGrid;

      // ....Switch to detail grid

      activeState.LookupGrid = activeState.DetailGrid;

      activeState.ValueColumnName =
        Strings.Get(1739844968);

      activeState.LabelColumnName =
        Strings.Get(1739845601);
    }

    // ..Synchronize filters

    SyncFilters(
      previousGrid.FilterDescriptors,
      activeState.LookupGrid.FilterDescriptors,
      activeState.ValueColumnName,
      activeState.LabelColumnName
    );

    // ..Refit grid

    activeState.LookupGrid.BestFitColumns(BestFitColumnMode.AllCells);
    
    // ..Match selection mode

    activeState.LookupGrid.MultiSelect =
      previousGrid.MultiSelect;
    
    activeState.LookupGrid.SelectionMode =
      previousGrid.SelectionMode;
  }

  /// <summary>
  /// Makes targetFilters match sourceFilters, treating a non-empty source as holding exactly the
  /// two coordinate filters of SelectedPin at indexes 0 and 1. When the counts are equal and either
  /// both are empty or the first two values match, nothing is done; otherwise the target is cleared
  /// and, if the source has filters, rebuilt from SelectedPin's location under the given column
  /// names. Row handling is suspended during the change and restored to its previous value.
  /// </summary>
  private void SyncFilters(
    FilterDescriptorCollection
    sourceFilters,
    FilterDescriptorCollection
    targetFilters,
    string
    latitudeColumnName,
    string
    longitudeColumnName
    )
  {
    if (
    sourceFilters.Count == targetFilters.Count
    &&

    (sourceFilters.Count == 0 ||

      (double)sourceFilters[0].Value ==
      (double)targetFilters[0].Value
      &&

      (double)sourceFilters[1].Value ==
      (double)targetFilters[1].Value
    ))
    {
      return;
    }

    bool
      wasEnabled = activeState.IsBusy;

    activeState.IsBusy = false;

    targetFilters.BeginUpdate();

    targetFilters.Clear();

    if (sourceFilters.Count != 0)
    {
      targetFilters.Add(
        latitudeColumnName,
        Telerik.WinControls.Data.
          FilterOperator.IsEqualTo,
        activeState.SelectedPin.Location.Latitude
      );

      targetFilters.Add(
        longitudeColumnName,
        Telerik.WinControls.Data.
          FilterOperator.IsEqualTo,
        activeState.SelectedPin.Location.Longitude
      );
    }

    targetFilters.EndUpdate();

    activeState.IsBusy = wasEnabled;
  }
  
  // ..Apply criteria

  private void OnApplyClick(
    object
    sender,
    EventArgs
    e)
  {
    // ..Check for valid parameters

    if (!ValidateInput())
    {
      return;
    }
    
    // BuildCriteria turns the inputs into the string that FilterTable later uses as a DataView row
    // filter.
    ApplyFilter(ApplyCriteriaToPage,
    BuildCriteria(),
    Strings.Get(1739845422));
  }

  // ....Apply map area

  private void OnAreaClick(
    object
    sender,
    EventArgs
    e)
  {
    // The picker opens at the current map's pan offset and zoom level. On OK its Tag holds the
    // chosen RectangleG, and the all-pages box is ticked first so the area goes to every page.
    using (MapPickerForm picker =

    new MapPickerForm(
    activeState.Map.MapElement.PanOffset,
    activeState.Map.MapElement.ZoomLevel))
    {
      // ..Display map area selector

      if (picker.ShowDialog() !=
      DialogResult.OK)
      {
        return;
      }

      // ..Apply area to all pages

      allPagesCheckBox.Checked = true;

      ApplyFilter(ApplyAreaToPage,

      BuildAreaCriteria(
      (RectangleG)
      picker.Tag),

      Strings.Get(1739845402));
    }
  }

  /// <summary>
  /// Runs applyToPage on every page when all pages are ticked, otherwise on the selected page only,
  /// and then refreshes only the active page; the other pages rebuild when they are next shown. On
  /// one page, success is reported when RefreshActivePage rebuilt the page, and failureMessage is
  /// shown when it returned false because the page's Period and SearchText were already shown. An
  /// empty criteria string reports nothing in either mode.
  /// </summary>
  private void ApplyFilter(
    Action<RadPageViewPage, string>
    applyToPage,
    string
    criteria,
    string
    failureMessage)
  {
    if (allPagesCheckBox.Checked)
    {
      // ..Apply criteria to all pages

      for (int
        i = 0;
        i < pageView.Pages.Count;
        ++i)
      {
        applyToPage.Invoke(pageView.Pages[i], criteria);
      }

      // ....Update grids and map

      RefreshActivePage();

      // ....Report result

      if (criteria !=
      string.Empty)
      {
        // matchCount counts the pages whose SortKey is empty after the apply; with 3 pages of
        // which 2 matched, the message shows 2 with the plural suffix, and with 1 it shows no
        // suffix.
        int
          matchCount = pageView.Pages.Count(
          page =>
          (page.Tag as MapViewState)
          .SortKey == string.Empty);

        if (matchCount != 0)
        {
          // ..Report success

          UiHelper.ShowInfo(
            string.Format(
            Strings.Get(1739845452),
            matchCount,
            matchCount == 1 ?
            string.Empty :
            Strings.Get(1739845295)));

          return;
        }
        
        // ......Report failure

        UiHelper.ShowWarning(
          Strings.Get(1739845303) +
          failureMessage);
      }
    }
    else
    {
      // ..Apply criteria to selected page

      applyToPage.Invoke(pageView.SelectedPage, criteria);

      // ....Reset filters or update grids or report failure

      if (criteria == string.Empty)
      {
        // ..Reset filters

        RefreshActivePage();

        return;
      }

      // ..Update grids and map

      if (RefreshActivePage())
      {
        // ..Report success

        UiHelper.ShowInfo(Strings.Get(1739845257));

        return;
      }

      // ..Report failure

      UiHelper.ShowWarning(failureMessage);
    }
  }

  /// <summary>
  /// Checks date order when both dates are set, and checks spin value order only when neither is
  /// zero. It then sanitizes both text boxes in place, requires the identifier, if given, to
  /// contain a letter or digit, and requires the second text, if given, to be all digits. Each
  /// failure shows its own warning and returns false.
  /// </summary>
  private bool ValidateInput()
  {
    // ..Check date bounds

    if (startDatePicker.NullableValue.HasValue)
    {
      if (endDatePicker.NullableValue.HasValue)
      {
        if (startDatePicker.Value > endDatePicker.Value)
        {
          UiHelper.ShowWarning(

          Strings.Get(1739845361));

          return false;
        }
      }
    }

    // ..Check duration bounds

    if (minSecondsSpinEditor.Value != 0m &&
    maxSecondsSpinEditor.Value != 0m)
    {
      if (minSecondsSpinEditor.Value >
      maxSecondsSpinEditor.Value)
      {
        UiHelper.ShowWarning(

        Strings.Get(1739845175));

        return false;
      }
    }

    // ..Normalize text input

    identifierTextBox.Text = StringExtensions
      .Sanitize(identifierTextBox.Text, ConversionFlags.None);

    yesNoTextBox.Text = StringExtensions
      .Sanitize(yesNoTextBox.Text, ConversionFlags.None);

    // ..Check identifier syntax

    if (identifierTextBox.Text != string.Empty)
    {
      // ..Check for at least one letter or digit

      if (identifierTextBox.Text
      .All(character => !CharClassifier.IsLetterOrDigit(character)))
      {
        // ..Warn user

        UiHelper.ShowWarning(

        Strings.Get(1739845245));

        return false;
      }
    }

    // ..Check yes-or-no value syntax

    if (yesNoTextBox.Text != string.Empty &&
    !yesNoTextBox.Text
    .All(CharClassifier.IsDigit))
    {
      // ..Warn user

      UiHelper.ShowWarning(

      Strings.Get(1739845200));

      return false;
    }

    // ..Input valid

    return true;
  }

  /// <summary>
  /// Swaps the time bounds when start is later than end and tells CreateDateTimeCriteria through
  /// swapped; with a start of 22:00 and an end of 06:00, fromTime is 06:00, toTime is 22:00 and
  /// swapped is true. The five criteria are then joined by CriteriaBuilder.Build into one string.
  /// </summary>
  private string BuildCriteria()
  {
    // ..Order time bounds
    
    DateTime?
      fromTime, toTime;
    
    bool swapped;

    if (startTimePicker.Value != null &&
    endTimePicker.Value != null &&
    startTimePicker.Value >

    endTimePicker.Value)
    {
      fromTime = endTimePicker.Value;
      toTime = startTimePicker.Value;

      swapped = true;
    }
    else
    {
      fromTime = startTimePicker.Value;
      toTime = endTimePicker.Value;

      swapped = false;
    }

    FilterSourceBase firstCriterion; FilterSourceBase secondCriterion;

    CriteriaBuilder.
      CreateDateTimeCriteria(
      startDatePicker.NullableValue,
      endDatePicker.NullableValue,
      fromTime,
      toTime,
      false,
      false,
      swapped,
      out firstCriterion,
      out secondCriterion);

    List<FilterSourceBase>
      criteria = new List<FilterSourceBase>(5);

    criteria.Add(firstCriterion);
    criteria.Add(secondCriterion);

    criteria.Add(
      new RangeCriterion(
      Strings.Get(1739844009),
      minSecondsSpinEditor.Value.ToString(),
      maxSecondsSpinEditor.Value.ToString(),
      false));
    
    // ..Add identifier input

    criteria.Add(
    new ListCriterion(
    new string[] { identifierTextBox.Text }));
    
    // ..Add yes-or-no input

    criteria.Add(
      new TextCriterion(
      Strings.Get(1739844024),
      new string[] { yesNoTextBox.Text }));

    return CriteriaBuilder.
    Build(criteria);
  }

  // ....Build criteria for the bounds of a map area

  private string BuildAreaCriteria(
    RectangleG
    area)
  {
    // Limits the source's latitude column to the South to North range and its longitude column to
    // the West to East range of the chosen area.
    return CriteriaBuilder
    .Build(new List<FilterSourceBase>(2)
        {
          new RangeCriterion(
          Strings.Get(1739844968),
          area.South.ToString(),
          area.North.ToString(),
          false
          ),

          new RangeCriterion(
          Strings.Get(1739845601),
          area.West.ToString(),
          area.East.ToString(),
          false
          )
        }
    );
  }

  // ....Apply criteria to a page

  private void ApplyCriteriaToPage(
    RadPageViewPage
    page,
    string
    criteria
  )
  {
    // ..Update page state

    MapViewState
    state = (MapViewState)
    page.Tag;

    // The inputs are stored in the state so OnSelectedPageChanged can restore them when the page
    // is shown again.
    state.Period =
      LoadState.Criteria;

    state.SearchText = criteria;

    state.StartDate =
      startDatePicker.NullableValue;

    state.EndDate =
      endDatePicker.NullableValue;

    state.MinDate =
      startTimePicker.Value;

    state.MaxDate =
      endTimePicker.Value;

    state.MinValue =
      minSecondsSpinEditor.Value;

    state.MaxValue =
      maxSecondsSpinEditor.Value;

    state.GroupKey =
      identifierTextBox.Text;

    state.Note =
      yesNoTextBox.Text;

    // SortKey is cleared before the checks below, and each path that sets a message also leaves
    // Table without rows.
    state.SortKey =
      string.Empty;

    // ..Check for no criteria

    if (criteria == string.Empty)
    {
      // ..Use unfiltered data

      state.Table =
        state.Source.Table;

      return;
    }

    // ..Check for dates outside the data source's range

    if ((state.StartDate.HasValue &&

    state.StartDate.Value >
    state.Source.EndTime.Date)

    ||

    (state.EndDate.HasValue &&

    state.EndDate.Value <
    state.Source.StartTime.Date))
    {
      // The date range does not overlap the source's dates, so no filter runs; the page gets a
      // message naming the source's range and a row-less copy of its columns.
      state.SortKey =
        Strings.Get(1739843981) +
        state.Source.StartTime.ToString(Strings.Get(1739844086)) +
        Strings.Get(1739844817) +
        state.Source.EndTime.ToString(Strings.Get(1739844086));

      state.Table =
        state.Source.Table.Clone();

      return;
    }

    // ..Filter data

    state.Table =
      FilterTable(state);

    // ....Check for rows

    if (state.Table.Rows.Count == 0)
    {
      // Table keeps the empty filtered result.
      state.SortKey =
        Strings.Get(1739844039);

      return;
    }

    // ....Check for rows with a location

    DataColumn latitudeColumn =

    state.Table
      .Columns[Strings.Get(1739844968)];

    if (

      !RowEnumerator

      .Rows(state.Table)
      .Where(row => !row.IsNull(latitudeColumn) && (double)row[latitudeColumn] != 0d)
      .Any())
    {
      // Rows exist, but none has a non-null, non-zero latitude, so the page gets a message and an
      // empty copy, by the same test LoadFolder uses.
      state.SortKey =
        Strings.Get(1739843854);

      state.Table =
      state.Source.Table.Clone();
    }
  }

  // ....Apply map area to a page

  private void ApplyAreaToPage(
    RadPageViewPage
    page,
    string
    criteria
  )
  {
    // ..Update page state

    MapViewState
    state = (MapViewState)
    page.Tag;

    // Only Period, SearchText, Table and SortKey change here; the stored criteria inputs are left
    // as they were, and a page gets a message only when no row falls inside the area.
    state.Period =
      LoadState.Area;

    state.SearchText = criteria;

    // ..Filter data

    state.Table = FilterTable(state);

    // ..Check for rows

    state.SortKey =

    state.Table.Rows.Count == 0 ?
    Strings.Get(1739843775) :
    string
    .Empty;
  }

  // ..Start stepping through rows

  private void OnStartClick(
    object
    sender,
    EventArgs
    e)
  {
    // ..Check for empty summary

    if (activeState.FilteredTable == emptySummaryTable)
    {
      // A page with a SortKey message has nothing to step through.
      UiHelper.ShowWarning(

      Strings.Get(1739843836));

      return;
    }

    // ..Check for no filters

    if (activeState.LookupGrid.FilterDescriptors
        .Count != 0)
    {
      UiHelper.ShowWarning(

      Strings.Get(1739843796));

      return;
    }

    // ..Check for last row selected

    if (activeState.LookupGrid.CurrentRow != null &&
    activeState.LookupGrid.CurrentRow ==

    activeState.LookupGrid.Rows[

    activeState.LookupGrid.Rows.Count - 1])
    {
      UiHelper.ShowWarning(

      Strings.Get(1739843647));

      return;
    }

    // ..Check for a next row

    GridViewRowInfo nextRow;

    // TryGetNextRow starts after the current row, or at the first row when none is current.
    if (TryGetNextRow(out nextRow))
    {
      // ..Enter running state

      isRunning = true;

      SetRunControlsEnabled(false);

      // ..Move focus to stop command

      stopButton.Focus();

      // ..Prohibit page navigation

      pageView.SelectedPageChanging +=
        CancelPageChange;

      // Both the outer pages and the inner tabs refuse changes while running, so activeState and
      // LookupGrid stay fixed until OnStopClick removes these handlers.
      activeState.Tabs.SelectedPageChanging +=
        CancelPageChange;

      // ..Start timer

      runTimer =

      new Timer
      {
        Interval =

        (int)
        periodSpinEditor.Value * 1000
      };

      // The period is cast before it is multiplied, so the 1 to 5 range gives 1000 to 5000
      // milliseconds, and a fractional 2.5 would give 2000.
      runTimer.Tick +=
        OnTimerTick;

      // Once the timer is on, setting CurrentRow makes the first step at once, through
      // OnGridCurrentRowChanged; later steps come from OnTimerTick.
      runTimer.Enabled = true;

      // ..Select next row

      activeState.LookupGrid.CurrentRow = nextRow;
    }
    else
    {
      UiHelper.ShowWarning(

      Strings.Get(1739843697));
    }
  }
  
  // ..Stop stepping through rows

  private void OnStopClick(
    object
    sender,
    EventArgs
    e)
  {
    // Reverses OnStartClick. It also runs through PerformClick when OnTimerTick finds no further
    // row, which works because the stop button is enabled while running.
    runTimer.Enabled = false;

    // ..Leave running state

    isRunning = false;

    SetRunControlsEnabled(true);

    // ..Move focus to start command

    startButton.Focus();

    // ..Permit page navigation

    pageView.SelectedPageChanging -=
      CancelPageChange;

    activeState.Tabs.SelectedPageChanging -=
      CancelPageChange;

    UiHelper.ShowInfo(
      Strings.Get(1739844535));
  }

  // ..Toggle controls between running and idle

  private void SetRunControlsEnabled(bool enabled)
  {
    // runGroupBox itself stays enabled so the stop button remains usable; only the period editor
    // inside it is locked.
    startButton.Enabled = enabled;
    stopButton.Enabled = !enabled;

    loadGroupBox.Enabled = enabled;
    timeGroupBox.Enabled = enabled;
    criteriaGroupBox.Enabled = enabled;
    applyGroupBox.Enabled = enabled;

    periodSpinEditor.Enabled = enabled;
  }

  // ..Select next row

  private void OnTimerTick(
    object
    sender,
    EventArgs
    e)
  {
    // Each tick moves LookupGrid's current row to the next row at a different location, and stops
    // the run when none is left.
    GridViewRowInfo nextRow;

    if (TryGetNextRow(out nextRow))
    {
      activeState.LookupGrid.CurrentRow = nextRow;

      return;
    }

    // ..Stop at the end

    stopButton.PerformClick();
  }

  // ....Find the next row with a different location

  private bool TryGetNextRow(
    out GridViewRowInfo nextRow
  )
  {
    // Scans LookupGrid's rows after the current one and returns the first located row, by
    // IsNonZero, whose coordinates differ from the current row's; when the current row has no
    // location, any located row qualifies. With rows at A, A, B and row 0 current, row 1 is
    // skipped and row 2 is returned. False means no such row remains.
    DataRow
      row;

    int
      index;

    bool hasLocation;

    if (activeState.LookupGrid.CurrentRow == null)
    {
      row = null;

      index = 0;

      hasLocation = false;
    }
    else
    {
      row =
      GridRowExtensions.GetDataRow(activeState.LookupGrid.CurrentRow);

      index =
        activeState.LookupGrid.CurrentRow
        .Index + 1;
        
      hasLocation =
      activeState.IsNonZero(row);
    }

    double
      // ....Remember current location
      latitude, longitude;

    if (hasLocation)
    {
      latitude =
      (double)
      row[activeState.ValueColumnName];

      longitude =
      (double)
      row[activeState.LabelColumnName];
    }
    else
    {
      // Placeholders only: with hasLocation false, the comparison below accepts any located row.
      latitude = 0;
      longitude = 0;
    }

    // ..Iterate from next row

    GridViewRowCollection
      rows = activeState.LookupGrid.Rows;

    for (; index < rows.Count; ++index)
    {
      row = GridRowExtensions.GetDataRow(rows[index]);

      if (activeState.IsNonZero(row))
      {
        if (
        // ....Accept any different location
        !hasLocation ||
        latitude != (double)row[activeState.ValueColumnName] ||
        longitude != (double)row[activeState.LabelColumnName])
        {
          nextRow = rows[index];
          return true;
        }
      }
    }

    nextRow = null;
    return false;
  }

  // ..Prevent page change

  private void CancelPageChange(
    object
    sender,
    RadPageViewCancelEventArgs
    e)
  {
    e.Cancel = true;
  }
  
  // ..Clear criteria and unfilter data

  private void OnClearClick(
    object
    sender,
    EventArgs
    e)
  {
    // The inputs are cleared before ApplyFilter runs, so ApplyCriteriaToPage stores the blank
    // values. The empty criteria string sends each affected page back to its source's full table
    // without any report.
    ClearInputs();

    ApplyFilter(ApplyCriteriaToPage,
    string.Empty,
    string.Empty);
  }

  private void ClearInputs()
  {
    // Null dates and times and zero spin values are the values ValidateInput does not compare.
    startDatePicker.NullableValue = null;
    endDatePicker.NullableValue = null;

    startTimePicker.Value = null;
    endTimePicker.Value = null;

    minSecondsSpinEditor.Value = 0m;
    maxSecondsSpinEditor.Value = 0m;

    identifierTextBox.Text = string.Empty;
    yesNoTextBox.Text = string.Empty;
  }
  
  // ....Export current page

  private void OnExportClick(
    object
    sender,
    EventArgs
    e)
  {
    // ..Check for empty summary

    if (activeState.FilteredTable == emptySummaryTable)
    {
      UiHelper.ShowWarning(

      Strings.Get(1739843836));

      return;
    }

    // ..Prepare target

    string
      filePath =
        Strings.Get(1739844510) +
        DateTimeExtensions.ToFormattedString(
        DateTime.Now,
        Strings.Get(1739844579)) +
        Strings.Get(1739844602);

    using (SaveFileDialog dialog =
    new SaveFileDialog
    {
      InitialDirectory = dataFolder,

      FileName = filePath,

      Filter =
      Strings.Get(1739844558)
    }
    )
    {
      if (dialog.ShowDialog() !=

      DialogResult.OK)
      {
        return;
      }

      filePath = dialog.FileName;
    }

    // ..Synchronize filters

    if (activeState.Tabs.SelectedPage ==
    activeState.MapPage)
    {
      // Both grids get the same pin filter before export, copied from the visible grid to the
      // other under the other grid's column names, so the two exported tables cover the same
      // position.
      SyncFilters(
        activeState.SummaryGrid.FilterDescriptors,
        activeState.DetailGrid.FilterDescriptors,

        Strings.Get(1739844968),
        Strings.Get(1739845601)
      );
    }
    else
    {
      SyncFilters(
        activeState.DetailGrid.FilterDescriptors,
        activeState.SummaryGrid.FilterDescriptors,

        Strings.Get(1739844694),
        Strings.Get(1739845541)
      );
    }

    // ..Build workbook

    ExcelFile
      workbook = new ExcelFile();

    // ....Add map image

    System.Drawing.Bitmap
      mapImage = MapExtensions.CaptureBitmap(activeState.Map);

    // The map is captured as a PNG and placed, at its pixel size, on a new sheet of workbook,
    // which ExportWorkbook then receives along with the two tables.
    System.IO.MemoryStream
      imageStream = new System.IO.MemoryStream();

    mapImage.Save(imageStream,
    System.Drawing.Imaging.ImageFormat.Png);

    workbook.Worksheets
      .Add(Strings.Get(1739844402))

      .Pictures
      .Add(
      imageStream,
      ExcelPictureFormat.Png,
      Strings.Get(1739844356),
      mapImage.Width,
      mapImage.Height,
      GemBox.Spreadsheet.LengthUnit.Pixel
      );

    // ....Add data tables

    DataTable
      summaryTable;

    GridHelper.ToDataTable(activeState.SummaryGrid,
    out summaryTable, true);

    DataTable
      detailTable;

    GridHelper.ToDataTable(activeState.DetailGrid,
    out detailTable, true);

    RowEnumerator
      .SetTableName(summaryTable,
      Strings.Get(1739844712));

    RowEnumerator
      .SetTableName(detailTable,
      Strings.Get(1739844731));

    // The offer to open the file is made only when ExportWorkbook reports success.
    if (ExcelExport
      .ExportWorkbook(
        new DataTable[2]
        {summaryTable, detailTable},
        ExportFormat.Xlsx,
        filePath,
        false,
        true,
        workbook))
    {
      ExcelExport
        .OfferOpen(
          Strings.Get(1739844365),
          filePath);
    }
  }

  private void OnReferenceClick(
    object
    sender,
    EventArgs
    e)
  {
    // Opens MapForm modally with the folder and the full source list, not only the current page's
    // source.
    using (MapForm mapForm =
    new MapForm
      (dataFolder,

        sources))
    {
      mapForm.ShowDialog();
    }
  }

  // ..Show or hide labels on map

  private void OnShowLabelsChanged(
    object
    sender,
    Telerik.WinControls.UI.StateChangedEventArgs
    e)
  {
    ShowLabels();
  }
  
  // ....Synchronize pin labels on the current page's map

  private void ShowLabels()
  {
    // PinLayer holds the callouts. Its visibility follows the check box on every call, but the
    // callouts are rebuilt only when DefaultLabel differs from FilterText, the filter they were
    // last built for.
    activeState.PinLayer
      .IsVisible =
      showLabelsCheckBox.Checked;

    // ..Leave if labels are hidden or unchanged

    if (!activeState.PinLayer.IsVisible ||
    activeState.DefaultLabel ==
    activeState.FilterText)
    {
      return;
    }

    // DefaultLabel is updated before the empty-table check, so an empty table is not revisited
    // until the filter changes.
    activeState.DefaultLabel = activeState.FilterText;

    activeState.PinLayer
      .Clear();

    if (activeState.Table.Rows.Count == 0)
    {
      return;
    }

    DataTable
      table;

    int
      index;

    DataColumn timeColumn;

    DataRow
      firstRow, lastRow;

    MapVisualElement overlay;
    System.Windows.Forms.Padding
      padding =

      new System.Windows.Forms.Padding(0);
    
    System.Drawing.Font font =

    new System.Drawing.Font(
    this.Font.FontFamily,
    8f);

    table = activeState.Table;

    DataColumn latitudeColumn = table
      .Columns[Strings.Get(1739844968)];
    
    DataColumn longitudeColumn = table
      .Columns[Strings.Get(1739845601)];

    // Rows are grouped by the same kind of PointG that the pins were built from, so each pin in
    // BaseLayer finds the rows at its position. A label shows one time when a location has one
    // row, or the first and last times in table order when it has several.
    ILookup<PointG, DataRow>
      // ....Group rows by location
      rowsByLocation =
      RowEnumerator.Rows(table)
        .Where(row => !row.IsNull(latitudeColumn))
        .ToLookup(row => new PointG((double)row[latitudeColumn], (double)row[longitudeColumn]));

    timeColumn = table
      .Columns[Strings.Get(1739844459)];

    activeState.PinLayer
      .BeginUpdate();

    // Labels follow BaseLayer's overlay order, and each callout is attached to its pin with a
    // Distance of 5.
    for (index = 0;
    index < activeState.BaseLayer.Overlays.Count;
    ++index)
    {
      overlay = activeState.BaseLayer.Overlays[index];

      IEnumerable<DataRow> locationRows = rowsByLocation[overlay.Location];

      firstRow = locationRows.First();

      lastRow = locationRows.Last();

      // ..Create label text

      string
        labelText;

      if (firstRow == lastRow)
      {
        labelText = string.Format(
        Strings.Get(1739844276),

        (DateTime)firstRow[timeColumn]);
      }
      else
      {
        labelText = string.Format(
        Strings.Get(1739844478),

        (DateTime)firstRow[timeColumn],
        (DateTime)lastRow[timeColumn]);
      }

      // ..Add label

      activeState.PinLayer
      .Add(
      new MapCallout(overlay)
      {
        Distance = 5,

        Font = font,
        Padding = padding,

        Text = labelText
      });
    }

    activeState.PinLayer
      .EndUpdate();
  }

  /// <summary>
  /// The component container is disposed only when disposing is true and it exists; the base class
  /// then handles the controls.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }

    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds the layout: six group boxes across the top panel and the page view in the lower panel.
  /// Every group box except the load box starts disabled, as do the reset and stop buttons. It also
  /// wires the button click handlers and the form's load handler.
  /// </summary>
  private void InitializeComponent()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapReportForm));
    this.layoutSplitContainer = new RadSplitContainer();
    this.selectSplitPanel = new SplitPanel();
    this.areaGroupBox = new RadGroupBox();
    this.referenceButton = new RadButton();
    this.areaButton = new RadButton();
    this.applyGroupBox = new RadGroupBox();
    this.showLabelsCheckBox = new RadCheckBox();
    this.exportButton = new RadButton();
    this.clearButton = new RadButton();
    this.allPagesCheckBox = new RadCheckBox();
    this.applyButton = new RadButton();
    this.criteriaGroupBox = new RadGroupBox();
    this.yesNoTextBox = new RadTextBox();
    this.identifierTextBox = new RadTextBox();
    this.yesNoLabel = new RadLabel();
    this.identifierLabel = new RadLabel();
    this.runGroupBox = new RadGroupBox();
    this.periodLabel = new RadLabel();
    this.periodSpinEditor = new RadSpinEditor();
    this.startButton = new RadButton();
    this.stopButton = new RadButton();
    this.timeGroupBox = new RadGroupBox();
    this.maxSecondsSpinEditor = new RadSpinEditor();
    this.minSecondsSpinEditor = new RadSpinEditor();
    this.toLabel = new RadLabel();
    this.fromLabel = new RadLabel();
    this.endTimePicker = new RadTimePicker();
    this.startTimePicker = new RadTimePicker();
    this.endDatePicker = new RadDateTimePicker();
    this.startDatePicker = new RadDateTimePicker();
    this.loadGroupBox = new RadGroupBox();
    this.resetButton = new RadButton();
    this.loadSplitButton = new RadSplitButton();
    this.gridSplitPanel = new SplitPanel();
    this.pageView = new RadPageView();
    ((System.ComponentModel.ISupportInitialize)(this.layoutSplitContainer)).BeginInit();
    this.layoutSplitContainer.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.selectSplitPanel)).BeginInit();
    this.selectSplitPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.areaGroupBox)).BeginInit();
    this.areaGroupBox.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.referenceButton)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.areaButton)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.applyGroupBox)).BeginInit();
    this.applyGroupBox.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.showLabelsCheckBox)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.clearButton)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.allPagesCheckBox)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.applyButton)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.criteriaGroupBox)).BeginInit();
    this.criteriaGroupBox.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.yesNoTextBox)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.identifierTextBox)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.yesNoLabel)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.identifierLabel)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.runGroupBox)).BeginInit();
    this.runGroupBox.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.periodLabel)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.periodSpinEditor)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.startButton)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.stopButton)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.timeGroupBox)).BeginInit();
    this.timeGroupBox.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.maxSecondsSpinEditor)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.minSecondsSpinEditor)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.toLabel)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.fromLabel)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.endTimePicker)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.startTimePicker)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.endDatePicker)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.startDatePicker)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.loadGroupBox)).BeginInit();
    this.loadGroupBox.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.resetButton)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.loadSplitButton)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.gridSplitPanel)).BeginInit();
    this.gridSplitPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pageView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
    this.SuspendLayout();
    // 
    // layoutSplitContainer
    // 
    this.layoutSplitContainer.Controls.Add(this.selectSplitPanel);
    this.layoutSplitContainer.Controls.Add(this.gridSplitPanel);
    this.layoutSplitContainer.Dock = DockStyle.Fill;
    this.layoutSplitContainer.Location = new System.Drawing.Point(0, 0);
    this.layoutSplitContainer.Name = Strings.Get(1739844234);
    this.layoutSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
    this.layoutSplitContainer.RootElement.MinSize = new System.Drawing.Size(25, 25);
    this.layoutSplitContainer.Size = new System.Drawing.Size(1272, 690);
    this.layoutSplitContainer.TabIndex = 1;
    this.layoutSplitContainer.TabStop = false;
    // 
    // selectSplitPanel
    // 
    this.selectSplitPanel.Controls.Add(this.areaGroupBox);
    this.selectSplitPanel.Controls.Add(this.applyGroupBox);
    this.selectSplitPanel.Controls.Add(this.criteriaGroupBox);
    this.selectSplitPanel.Controls.Add(this.runGroupBox);
    this.selectSplitPanel.Controls.Add(this.timeGroupBox);
    this.selectSplitPanel.Controls.Add(this.loadGroupBox);
    this.selectSplitPanel.Location = new System.Drawing.Point(0, 0);
    this.selectSplitPanel.Name = Strings.Get(1739844322);
    this.selectSplitPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
    this.selectSplitPanel.Size = new System.Drawing.Size(1272, 94);
    this.selectSplitPanel.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.3629737F);
    this.selectSplitPanel.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -239);
    this.selectSplitPanel.TabIndex = 0;
    this.selectSplitPanel.TabStop = false;
    this.selectSplitPanel.Text = Strings.Get(1739844349);
    // 
    // areaGroupBox
    // 
    this.areaGroupBox.AccessibleRole = AccessibleRole.Grouping;
    this.areaGroupBox.Controls.Add(this.referenceButton);
    this.areaGroupBox.Controls.Add(this.areaButton);
    this.areaGroupBox.Enabled = false;
    this.areaGroupBox.HeaderText = Strings.Get(1739844303);
    this.areaGroupBox.Location = new System.Drawing.Point(902, 3);
    this.areaGroupBox.Name = Strings.Get(1739844306);
    this.areaGroupBox.Size = new System.Drawing.Size(94, 82);
    this.areaGroupBox.TabIndex = 5;
    this.areaGroupBox.Text = Strings.Get(1739844303);
    // 
    // referenceButton
    // 
    this.referenceButton.Location = new System.Drawing.Point(11, 48);
    this.referenceButton.Name = Strings.Get(1739844128);
    this.referenceButton.Size = new System.Drawing.Size(72, 24);
    this.referenceButton.TabIndex = 6;
    this.referenceButton.Text = Strings.Get(1739844145);
    this.referenceButton.Click += new EventHandler(this.OnReferenceClick);
    // 
    // areaButton
    // 
    this.areaButton.Location = new System.Drawing.Point(11, 18);
    this.areaButton.Name = Strings.Get(1739844098);
    this.areaButton.Size = new System.Drawing.Size(72, 24);
    this.areaButton.TabIndex = 5;
    this.areaButton.Text = Strings.Get(1739844115);
    this.areaButton.Click += new EventHandler(this.OnAreaClick);
    // 
    // applyGroupBox
    // 
    this.applyGroupBox.AccessibleRole = AccessibleRole.Grouping;
    this.applyGroupBox.Controls.Add(this.showLabelsCheckBox);
    this.applyGroupBox.Controls.Add(this.exportButton);
    this.applyGroupBox.Controls.Add(this.clearButton);
    this.applyGroupBox.Controls.Add(this.allPagesCheckBox);
    this.applyGroupBox.Controls.Add(this.applyButton);
    this.applyGroupBox.Enabled = false;
    this.applyGroupBox.HeaderText = Strings.Get(1739844402);
    this.applyGroupBox.Location = new System.Drawing.Point(562, 3);
    this.applyGroupBox.Name = Strings.Get(1739844205);
    this.applyGroupBox.Size = new System.Drawing.Size(206, 82);
    this.applyGroupBox.TabIndex = 3;
    this.applyGroupBox.Text = Strings.Get(1739844402);
    // 
    // showLabelsCheckBox
    // 
    this.showLabelsCheckBox.Location = new System.Drawing.Point(11, 51);
    this.showLabelsCheckBox.Name = Strings.Get(1739844210);
    this.showLabelsCheckBox.Size = new System.Drawing.Size(70, 18);
    this.showLabelsCheckBox.TabIndex = 4;
    this.showLabelsCheckBox.Text = Strings.Get(1739844163);
    // 
    // exportButton
    // 
    this.exportButton.Location = new System.Drawing.Point(91, 48);
    this.exportButton.Name = Strings.Get(1739844179);
    this.exportButton.Size = new System.Drawing.Size(50, 24);
    this.exportButton.TabIndex = 2;
    this.exportButton.Text = Strings.Get(1739842979);
    this.exportButton.Click += new EventHandler(this.OnExportClick);
    // 
    // clearButton
    // 
    this.clearButton.Location = new System.Drawing.Point(147, 18);
    this.clearButton.Name = Strings.Get(1739842992);
    this.clearButton.Size = new System.Drawing.Size(48, 24);
    this.clearButton.TabIndex = 1;
    this.clearButton.Text = Strings.Get(1739842951);
    this.clearButton.Click += new EventHandler(this.OnClearClick);
    // 
    // allPagesCheckBox
    // 
    this.allPagesCheckBox.Location = new System.Drawing.Point(11, 21);
    this.allPagesCheckBox.Name = Strings.Get(1739842955);
    this.allPagesCheckBox.Size = new System.Drawing.Size(72, 18);
    this.allPagesCheckBox.TabIndex = 3;
    this.allPagesCheckBox.Text = Strings.Get(1739843044);
    // 
    // applyButton
    // 
    this.applyButton.Location = new System.Drawing.Point(91, 18);
    this.applyButton.Name = Strings.Get(1739843051);
    this.applyButton.Size = new System.Drawing.Size(50, 24);
    this.applyButton.TabIndex = 0;
    this.applyButton.Text = Strings.Get(1739843008);
    this.applyButton.Click += new EventHandler(this.OnApplyClick);
    // 
    // criteriaGroupBox
    // 
    this.criteriaGroupBox.AccessibleRole = AccessibleRole.Grouping;
    this.criteriaGroupBox.Controls.Add(this.yesNoTextBox);
    this.criteriaGroupBox.Controls.Add(this.identifierTextBox);
    this.criteriaGroupBox.Controls.Add(this.yesNoLabel);
    this.criteriaGroupBox.Controls.Add(this.identifierLabel);
    this.criteriaGroupBox.Enabled = false;
    this.criteriaGroupBox.HeaderText = Strings.Get(1739843029);
    this.criteriaGroupBox.Location = new System.Drawing.Point(380, 3);
    this.criteriaGroupBox.Name = Strings.Get(1739842849);
    this.criteriaGroupBox.Size = new System.Drawing.Size(176, 82);
    this.criteriaGroupBox.TabIndex = 2;
    this.criteriaGroupBox.Text = Strings.Get(1739843029);
    this.criteriaGroupBox.UseMnemonic = false;
    // 
    // yesNoTextBox
    // 
    this.yesNoTextBox.Location = new System.Drawing.Point(64, 50);
    this.yesNoTextBox.Name = Strings.Get(1739842877);
    this.yesNoTextBox.Size = new System.Drawing.Size(100, 20);
    this.yesNoTextBox.TabIndex = 1;
    this.yesNoTextBox.TabStop = false;
    // 
    // identifierTextBox
    // 
    this.identifierTextBox.Location = new System.Drawing.Point(64, 20);
    this.identifierTextBox.Name = Strings.Get(1739842819);
    this.identifierTextBox.Size = new System.Drawing.Size(100, 20);
    this.identifierTextBox.TabIndex = 0;
    // 
    // yesNoLabel
    // 
    this.yesNoLabel.Location = new System.Drawing.Point(28, 51);
    this.yesNoLabel.Name = Strings.Get(1739842835);
    this.yesNoLabel.Size = new System.Drawing.Size(28, 18);
    this.yesNoLabel.TabIndex = 3;
    this.yesNoLabel.Text = Strings.Get(1739842924);
    // 
    // identifierLabel
    // 
    this.identifierLabel.Location = new System.Drawing.Point(9, 21);
    this.identifierLabel.Name = Strings.Get(1739842935);
    this.identifierLabel.Size = new System.Drawing.Size(47, 18);
    this.identifierLabel.TabIndex = 2;
    this.identifierLabel.Text = Strings.Get(1739842880);
    // 
    // runGroupBox
    // 
    this.runGroupBox.AccessibleRole = AccessibleRole.Grouping;
    this.runGroupBox.Controls.Add(this.periodLabel);
    this.runGroupBox.Controls.Add(this.periodSpinEditor);
    this.runGroupBox.Controls.Add(this.startButton);
    this.runGroupBox.Controls.Add(this.stopButton);
    this.runGroupBox.Enabled = false;
    this.runGroupBox.HeaderText = Strings.Get(1739842901);
    this.runGroupBox.Location = new System.Drawing.Point(774, 3);
    this.runGroupBox.Name = Strings.Get(1739842734);
    this.runGroupBox.Size = new System.Drawing.Size(122, 82);
    this.runGroupBox.TabIndex = 4;
    this.runGroupBox.Text = Strings.Get(1739842901);
    // 
    // periodLabel
    // 
    this.periodLabel.Location = new System.Drawing.Point(11, 21);
    this.periodLabel.Name = Strings.Get(1739842745);
    this.periodLabel.Size = new System.Drawing.Size(48, 18);
    this.periodLabel.TabIndex = 3;
    this.periodLabel.Text = Strings.Get(1739842697);
    // 
    // periodSpinEditor
    // 
    this.periodSpinEditor.Location = new System.Drawing.Point(67, 20);
    this.periodSpinEditor.Name = Strings.Get(1739842719);
    this.periodSpinEditor.Size = new System.Drawing.Size(43, 20);
    this.periodSpinEditor.TabIndex = 0;
    this.periodSpinEditor.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
    // 
    // startButton
    // 
    this.startButton.Location = new System.Drawing.Point(11, 48);
    this.startButton.Name = Strings.Get(1739842792);
    this.startButton.Size = new System.Drawing.Size(46, 24);
    this.startButton.TabIndex = 1;
    this.startButton.Text = Strings.Get(1739842759);
    this.startButton.Click += new EventHandler(this.OnStartClick);
    // 
    // stopButton
    // 
    this.stopButton.Enabled = false;
    this.stopButton.Location = new System.Drawing.Point(65, 48);
    this.stopButton.Name = Strings.Get(1739842763);
    this.stopButton.Size = new System.Drawing.Size(46, 24);
    this.stopButton.TabIndex = 2;
    this.stopButton.Text = Strings.Get(1739842593);
    this.stopButton.Click += new EventHandler(this.OnStopClick);
    // 
    // timeGroupBox
    // 
    this.timeGroupBox.AccessibleRole = AccessibleRole.Grouping;
    this.timeGroupBox.Controls.Add(this.maxSecondsSpinEditor);
    this.timeGroupBox.Controls.Add(this.minSecondsSpinEditor);
    this.timeGroupBox.Controls.Add(this.toLabel);
    this.timeGroupBox.Controls.Add(this.fromLabel);
    this.timeGroupBox.Controls.Add(this.endTimePicker);
    this.timeGroupBox.Controls.Add(this.startTimePicker);
    this.timeGroupBox.Controls.Add(this.endDatePicker);
    this.timeGroupBox.Controls.Add(this.startDatePicker);
    this.timeGroupBox.Enabled = false;
    this.timeGroupBox.HeaderText = Strings.Get(1739842612);
    this.timeGroupBox.Location = new System.Drawing.Point(97, 3);
    this.timeGroupBox.Name = Strings.Get(1739842568);
    this.timeGroupBox.Size = new System.Drawing.Size(277, 82);
    this.timeGroupBox.TabIndex = 1;
    this.timeGroupBox.Text = Strings.Get(1739842612);
    this.timeGroupBox.UseMnemonic = false;
    // 
    // maxSecondsSpinEditor
    // 
    this.maxSecondsSpinEditor.Location = new System.Drawing.Point(210, 50);
    this.maxSecondsSpinEditor.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
    this.maxSecondsSpinEditor.Name = Strings.Get(1739842658);
    this.maxSecondsSpinEditor.Size = new System.Drawing.Size(55, 20);
    this.maxSecondsSpinEditor.TabIndex = 5;
    this.maxSecondsSpinEditor.TabStop = false;
    this.maxSecondsSpinEditor.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
    // 
    // minSecondsSpinEditor
    // 
    this.minSecondsSpinEditor.Location = new System.Drawing.Point(210, 20);
    this.minSecondsSpinEditor.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
    this.minSecondsSpinEditor.Name = Strings.Get(1739842685);
    this.minSecondsSpinEditor.Size = new System.Drawing.Size(55, 20);
    this.minSecondsSpinEditor.TabIndex = 4;
    this.minSecondsSpinEditor.TabStop = false;
    this.minSecondsSpinEditor.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
    // 
    // toLabel
    // 
    this.toLabel.Location = new System.Drawing.Point(21, 51);
    this.toLabel.Name = Strings.Get(1739842634);
    this.toLabel.Size = new System.Drawing.Size(19, 18);
    this.toLabel.TabIndex = 7;
    this.toLabel.Text = Strings.Get(1739842650);
    // 
    // fromLabel
    // 
    this.fromLabel.Location = new System.Drawing.Point(8, 21);
    this.fromLabel.Name = Strings.Get(1739843491);
    this.fromLabel.Size = new System.Drawing.Size(32, 18);
    this.fromLabel.TabIndex = 6;
    this.fromLabel.Text = Strings.Get(1739843507);
    // 
    // endTimePicker
    // 
    this.endTimePicker.Location = new System.Drawing.Point(134, 50);
    this.endTimePicker.MaxValue = new DateTime(9999, 12, 31, 23, 59, 59, 0);
    this.endTimePicker.MinValue = new DateTime(0L);
    this.endTimePicker.Name = Strings.Get(1739843462);
    this.endTimePicker.Size = new System.Drawing.Size(70, 20);
    this.endTimePicker.TabIndex = 3;
    this.endTimePicker.TabStop = false;
    this.endTimePicker.Value = null;
    // 
    // startTimePicker
    // 
    this.startTimePicker.Location = new System.Drawing.Point(134, 20);
    this.startTimePicker.MaxValue = new DateTime(9999, 12, 31, 23, 59, 59, 0);
    this.startTimePicker.MinValue = new DateTime(0L);
    this.startTimePicker.Name = Strings.Get(1739843477);
    this.startTimePicker.Size = new System.Drawing.Size(70, 20);
    this.startTimePicker.TabIndex = 2;
    this.startTimePicker.TabStop = false;
    this.startTimePicker.Value = null;
    // 
    // endDatePicker
    // 
    this.endDatePicker.Location = new System.Drawing.Point(48, 50);
    this.endDatePicker.Name = Strings.Get(1739843558);
    this.endDatePicker.Size = new System.Drawing.Size(80, 20);
    this.endDatePicker.TabIndex = 1;
    this.endDatePicker.TabStop = false;
    this.endDatePicker.Text = Strings.Get(1739843573);
    this.endDatePicker.Value = new DateTime(2021, 5, 3, 7, 55, 46, 28);
    // 
    // startDatePicker
    // 
    this.startDatePicker.Location = new System.Drawing.Point(48, 20);
    this.startDatePicker.Name = Strings.Get(1739843527);
    this.startDatePicker.Size = new System.Drawing.Size(80, 20);
    this.startDatePicker.TabIndex = 0;
    this.startDatePicker.TabStop = false;
    this.startDatePicker.Text = Strings.Get(1739843573);
    this.startDatePicker.Value = new DateTime(2021, 5, 3, 7, 55, 46, 34);
    // 
    // loadGroupBox
    // 
    this.loadGroupBox.AccessibleRole = AccessibleRole.Grouping;
    this.loadGroupBox.Controls.Add(this.resetButton);
    this.loadGroupBox.Controls.Add(this.loadSplitButton);
    this.loadGroupBox.HeaderText = Strings.Get(1739843536);
    this.loadGroupBox.Location = new System.Drawing.Point(11, 3);
    this.loadGroupBox.Name = Strings.Get(1739843547);
    this.loadGroupBox.Size = new System.Drawing.Size(80, 82);
    this.loadGroupBox.TabIndex = 0;
    this.loadGroupBox.Text = Strings.Get(1739843536);
    // 
    // resetButton
    // 
    this.resetButton.Enabled = false;
    this.resetButton.Location = new System.Drawing.Point(10, 48);
    this.resetButton.Name = Strings.Get(1739843369);
    this.resetButton.Size = new System.Drawing.Size(60, 24);
    this.resetButton.TabIndex = 1;
    this.resetButton.Text = Strings.Get(1739843332);
    this.resetButton.Click += new EventHandler(this.OnResetClick);
    // 
    // loadSplitButton
    // 
    this.loadSplitButton.Location = new System.Drawing.Point(10, 18);
    this.loadSplitButton.Name = Strings.Get(1739843336);
    this.loadSplitButton.Size = new System.Drawing.Size(60, 24);
    this.loadSplitButton.TabIndex = 0;
    this.loadSplitButton.Text = Strings.Get(1739843354);
    // 
    // gridSplitPanel
    // 
    this.gridSplitPanel.Controls.Add(this.pageView);
    this.gridSplitPanel.Location = new System.Drawing.Point(0, 98);
    this.gridSplitPanel.Name = Strings.Get(1739843437);
    this.gridSplitPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
    this.gridSplitPanel.Size = new System.Drawing.Size(1272, 592);
    this.gridSplitPanel.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.3629737F);
    this.gridSplitPanel.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 239);
    this.gridSplitPanel.TabIndex = 1;
    this.gridSplitPanel.TabStop = false;
    this.gridSplitPanel.Text = Strings.Get(1739843398);
    // 
    // pageView
    // 
    this.pageView.Dock = DockStyle.Fill;
    this.pageView.Location = new System.Drawing.Point(0, 0);
    this.pageView.Name = Strings.Get(1739843408);
    this.pageView.Size = new System.Drawing.Size(1272, 592);
    this.pageView.TabIndex = 0;
    // 
    // MapReportForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(1272, 690);
    this.Controls.Add(this.layoutSplitContainer);
    this.Icon = ((System.Drawing.Icon)(resources.GetObject(Strings.Get(1739843234))));
    this.Name = Strings.Get(1739843251);
    this.RootElement.ApplyShapeToControl = true;
    this.StartPosition = FormStartPosition.CenterScreen;
    this.Text = string.Empty;
    this.Load += new EventHandler(this.OnFormLoad);
    ((System.ComponentModel.ISupportInitialize)(this.layoutSplitContainer)).EndInit();
    this.layoutSplitContainer.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.selectSplitPanel)).EndInit();
    this.selectSplitPanel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.areaGroupBox)).EndInit();
    this.areaGroupBox.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.referenceButton)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.areaButton)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.applyGroupBox)).EndInit();
    this.applyGroupBox.ResumeLayout(false);
    this.applyGroupBox.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.showLabelsCheckBox)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.clearButton)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.allPagesCheckBox)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.applyButton)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.criteriaGroupBox)).EndInit();
    this.criteriaGroupBox.ResumeLayout(false);
    this.criteriaGroupBox.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.yesNoTextBox)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.identifierTextBox)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.yesNoLabel)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.identifierLabel)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.runGroupBox)).EndInit();
    this.runGroupBox.ResumeLayout(false);
    this.runGroupBox.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.periodLabel)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.periodSpinEditor)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.startButton)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.stopButton)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.timeGroupBox)).EndInit();
    this.timeGroupBox.ResumeLayout(false);
    this.timeGroupBox.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.maxSecondsSpinEditor)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.minSecondsSpinEditor)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.toLabel)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.fromLabel)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.endTimePicker)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.startTimePicker)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.endDatePicker)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.startDatePicker)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.loadGroupBox)).EndInit();
    this.loadGroupBox.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.resetButton)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.loadSplitButton)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.gridSplitPanel)).EndInit();
    this.gridSplitPanel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.pageView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    this.ResumeLayout(false);
  }
}
