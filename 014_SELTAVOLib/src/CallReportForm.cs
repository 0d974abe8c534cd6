using GemBox.Spreadsheet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Telerik.Charting;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

public sealed partial class CallReportForm : RadRibbonForm
{
    /// <summary>
    /// Holds the last chart menu item clicked. It is replayed when another report is selected.
    /// </summary>
    private RadMenuItem mclckedButton;
    /// <summary>
    /// Visible rows grouped by year*100+month, built by MonthBarsColumn and read by
    /// MonthDaysColumn.
    /// </summary>
    private Dictionary<int, GridViewRowInfo[]> selectionDictionary;
    /// <summary>
    /// Rows of the drilled month grouped by day, read by DayLabelsColumn.
    /// </summary>
    private Dictionary<int, GridViewRowInfo[]> monthDictionary;
    /// <summary>
    /// Column names the cartesian fills chart from. They are kept so a filter change redraws with
    /// the same columns.
    /// </summary>
    private string categoryColumn;
    private string valueColumn;
    private Action<DrillEventArgs> drillHandler;
    private Action<ChartViewLabelFormattingEventArgs> labelFormatter;
    private Action<DataPointTooltipTextNeededEventArgs> tooltipFormatter;
    private ChartStyle currentlyExpandedChart;

    /// <summary>
    /// Index 0 is unused. Indexes 1 to 12 are reached through value % 100, where the value is
    /// year*100+month.
    /// </summary>
    private string[] TIME_BUCKETS = { String.Empty, "10-20", "20-30", "30-40", "40-50", "50-60", "00-10"
                                              , "10-20", "20-30", "30-40", "40-50", "50-60", "00-10" };
    private ChartTooltipController cacheTooltipController = new ChartTooltipController();
    private ChartReport mclickedPieButton = ChartReport.CallChartDrillDown;
    /// <summary>
    /// Maps a minute-of-day score to the full time it came from. GenerateNumberScoreOfTime fills it
    /// and the duration labels and tooltips read it.
    /// </summary>
    private Dictionary<int, TimeSpan> double_chart_time_axis_data = new Dictionary<int, TimeSpan>();
    private Dictionary<string, string> imeiNames = new Dictionary<string, string>(StringComparer.Ordinal);
    private Dictionary<string, string> circleNames = new Dictionary<string, string>(StringComparer.Ordinal);
    /// <summary>
    /// Indexes 4 to 27 line up with the grid column ordinals of the hour-wise table: ordinal 4 is
    /// hour 0 and ordinal 27 is hour 23. Indexes 0 to 3 are never written.
    /// </summary>
    private int[] hourTotals = new int[28];

    private IContainer components;
    private RadRibbonBar radRibbonBar1;
    private RadStatusStrip radStatusStrip1;
    private RibbonTab ribbonTab1;
    private RadRibbonBarGroup radRibbonBarGroupFile;
    private RadSplitButtonElement btnFile;
    private RadButtonElement btnClose;
    private RadRibbonBarGroup radRibbonBarGroupCharts;
    private RadRibbonBarGroup radRibbonBarGroupAbout;
    private RadButtonElement btnAbout;
    private RadButtonElement btnOpenNumberDetails;
    private RadLabelElement radLabelElement8;
    private CommandBarSeparator commandBarSeparator1;
    private RadLabelElement lblFileCount;
    private RadLabelElement lblFileCountCaption;
    private CommandBarSeparator commandBarSeparator2;
    private RadLabelElement lblRowCount;
    private RadLabelElement lblRowCountCaption;
    private RadSplitContainer radSplitContainer1;
    private SplitPanel splitPanel1;
    private RadSplitContainer radSplitContainer2;
    private SplitPanel splitPanel3;
    private RadListControl radListControl1;
    private SplitPanel splitPanel4;
    private RadChartView radChartView;
    private SplitPanel splitPanel2;
    private RadGridView radGridView1;
    private System.Windows.Forms.Panel panel1;
    private RadRibbonBarGroup radRibbonBarGroupExport;
    private RadButtonElement btnExport;
    private RadSplitButtonElement radSplitButtonElement1;
    private RadSplitButtonElement radDropDownButtonChartBar;
    private RadSplitButtonElement radDropDownButtonChartPie;
    private RadSplitButtonElement radDropDownButtonChartDonut;
    private RadSplitButtonElement radDropDownButtonChartSpline;
    private RadSplitButtonElement radDropDownButtonChartLine;
    private RadSplitButtonElement radDropDownButtonChartDrillDown;

    public CallReportForm()
    {
        InitializeComponent();
    }

    private void CallReportForm_Load(object sender, EventArgs e)
    {
        RibbonBarExtensions.ApplyCompactLayout(this.RibbonBar);

        DialogHelper.SetCaption(StringResources.cgt(1080865194));
        DialogHelper.ClearOwner();
        DialogHelper.SetOwner(this);

        // A failed check closes the form before any control is wired.
        if (!LicenseCheck.dfu())
        {
            this.Close();
            return;
        }

        GridOptions gridOptions = new GridOptions();
        gridOptions.djn = false;
        GridHelper.ApplyGridOptions(radGridView1, gridOptions);
        //intialize filebutton
        ActionBinder mFileButtonController = new ActionBinder(this, btnFile, DataFilePath.DataFilePath2, "xlsx", 10);
        mFileButtonController.AddSelectedHandler(new EventHandler<ItemSelectedArgs>(mFileFound));
        btnOpenNumberDetails.Click += new EventHandler(OpenFilePath_Click);
        InitializeAutoFromChartButtons();

        // Two extra views give the drill-down its levels beyond the top one. The drill handlers
        // act on levels 1 and 2.
        radChartView.Views.AddNew();
        radChartView.Views.AddNew();
        radChartView.ShowTitle = true;
        radChartView.ChartElement.TextAlignment = ContentAlignment.BottomRight;
        radChartView.ChartElement.TitleElement.TextAlignment = ContentAlignment.MiddleCenter;
        radChartView.Drill += new DrillEventHandler(RadChartView_Drill);
        radChartView.LabelFormatting += new ChartViewLabelFormattingEventHandler(RadChartView1_LabelFormatting);
        cacheTooltipController.DataPointTooltipTextNeeded += new DataPointTooltipTextNeededEventHandler(Tooltip_TextNeeded);

        SplitButtonExtensions.HideActionButtonBorder(btnFile);
        SplitButtonExtensions.HideActionButtonBorder(radDropDownButtonChartBar);
        SplitButtonExtensions.HideActionButtonBorder(radDropDownButtonChartPie);
        SplitButtonExtensions.HideActionButtonBorder(radDropDownButtonChartDonut);
        SplitButtonExtensions.HideActionButtonBorder(radDropDownButtonChartLine);
        SplitButtonExtensions.HideActionButtonBorder(radDropDownButtonChartSpline);

        // CircleCodes and CircleNames are read as parallel arrays. A repeated key in CircleCodes makes Add throw
        // ArgumentException.
        for (int i = 0; i < ConstantTable.CircleCodes.Length; i++)
        {
            circleNames.Add(ConstantTable.CircleCodes[i], ConstantTable.CircleNames[i]);
        }

        //Lisence in GemBox
        SpreadsheetInfo.SetLicense("FREE-LIMITED-KEY");
    }

    private ReportSource SelectedSource()
    {
        // Throws when nothing is selected in the list.
        return (ReportSource)radListControl1.SelectedItems[0].Value;
    }

    private void mFileFound(object sender, ItemSelectedArgs e)
    {
        LoadReportFile(e.Path);
    }

    private void LoadReportFile(string path)
    {
        ReportFile reportFile;
        if (!ReportFile.TryLoad(path, out reportFile, true))
        {
            return;
        }
        if (reportFile.EntryNames.Count == 0)
        {
            DialogHelper.ShowWarning(StringResources.cgt(1080865240));
            return;
        }

        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        for (int i = 0; i < reportFile.EntryNames.Count; i++)
        {
            string entryPath = reportFile.Folder + StringResources.cgt(1080865035) + reportFile.EntryNames[i];
            ReportEntryInfo entryInfo;
            if (ReportSource.TryReadInfo(entryPath, out entryInfo))
            {
                // Only entries whose Kind is 3, 4, 7 or 8 are listed. Other entries, and entries
                // that fail to open, are skipped without a message.
                if (entryInfo.Kind == 4 || entryInfo.Kind == 3 || entryInfo.Kind == 8 || entryInfo.Kind == 7)
                {
                    ReportSource source;
                    if (ReportSource.TryLoad(entryPath, out source, (LoadFlags)511, false, ReadMode.dmj))
                    {
                        radListControl1.Items.Add(new RadListDataItem(source.DisplayName, source));
                    }
                }
            }
        }
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

        // Reached when every entry in the file was skipped.
        if (radListControl1.Items.Count == 0)
        {
            DialogHelper.ShowWarning(StringResources.cgt(1080865027));
            return;
        }

        // Selecting the first item raises SelectedItemsChanged, which binds the grid and draws the
        // chart.
        radListControl1.SelectedItem = radListControl1.Items[0];
        SetLoadedState(true);
        radLabelElement8.Text = path;
        lblFileCount.Text = radListControl1.Items.Count.ToString();
        DialogHelper.ShowInfo(StringResources.cgt(1080865096));
    }

    private void CloseReports_Click(object sender, EventArgs e)
    {
        SetLoadedState(false);
        // ResetChart also resets the remembered menu item to the first drill-down item, so the
        // next file opens in the call drill-down chart.
        SetChartStyle(ChartStyle.None);
        radListControl1.Items.Clear();
        radGridView1.DataSource = null;
        radLabelElement8.Text = string.Empty;
        lblFileCount.Text = string.Empty;
        lblRowCount.Text = string.Empty;
    }

    private void SetLoadedState(bool loaded)
    {
        // The open button is disabled while a file is loaded, so items are only appended after
        // Close has cleared the list.
        btnFile.Enabled = !loaded;
        btnClose.Enabled = loaded;
        radRibbonBarGroupCharts.Enabled = loaded;
        radRibbonBarGroupExport.Enabled = loaded;
        btnOpenNumberDetails.Enabled = loaded;
    }

    private void UpdateRowCountLabel()
    {
        lblRowCount.Text = string.Format(StringResources.cgt(1080869864), radGridView1.ChildRows.Count, radGridView1.Rows.Count);
    }

    private void radListControl1_SelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (radListControl1.SelectedItems.Count != 0)
        {
            radGridView1.DataSource = null;
            radGridView1.DataSource = SelectedSource().Calls;
            GridHelper.FormatColumns(radGridView1);
            radGridView1.BestFitColumns(BestFitColumnMode.DisplayedCells);
            radChartView.DrillToTop();
            radChartView.Series.Clear();
            radChartView.LegendTitle = string.Empty;
            // Replays the last chosen chart menu item, so the newly selected report opens in the
            // same chart.
            mclckedButton.PerformClick();
        }
        UpdateRowCountLabel();
    }

    private void radGridView1_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
    {
        // Every chart builder needs at least one visible row, so a filter that hides everything is
        // refused and removed.
        if (radGridView1.ChildRows.Count == 0)
        {
            DialogHelper.ShowWarning(StringResources.cgt(1080865128));
            radGridView1.FilterDescriptors.Clear();
            return;
        }

        // Redraws the current chart from the rows the filter leaves visible. Each cartesian case
        // builds a fresh series and reuses categoryColumn, valueColumn and tooltipFormatter from
        // the last fill.
        switch (currentlyExpandedChart)
        {
            case ChartStyle.DrillDown:
                radChartView.DrillToTop();
                if (mclickedPieButton == ChartReport.CallChartDrillDown)
                {
                    SetChartViewDrillDownGraph(radChartView.View, MonthBarsColumn(), "Time");
                }
                else
                {
                    // Hour totals must be summed before DateBarColumn reads them.
                    // DrillDownColumnChart runs last because it colours bars already in the chart.
                    NumberCallHoursWiseDrilldown();
                    SetChartViewDrillDownGraph(radChartView.View, DateBarColumn(), " Date");
                    DrillDownColumnChart();
                }
                break;
            case ChartStyle.Bar:
                BarSeries bar = new BarSeries();
                bar.Palette = new PaletteEntry(Color.Orange, Color.Black);
                barAxisAndSeriesLegend(bar);
                break;
            case ChartStyle.Line:
                LineSeries line = new LineSeries();
                line.Palette = new PaletteEntry(Color.Blue, Color.DarkGray);
                line.PointSize = new Size(10, 10);
                line.BorderWidth = 5;
                barAxisAndSeriesLegend(line);
                break;
            case ChartStyle.Spline:
                AreaSeries area = new AreaSeries();
                area.Palette = new PaletteEntry(Color.Blue, Color.DarkGray);
                area.PointSize = new Size(10, 10);
                area.BorderWidth = 5;
                barAxisAndSeriesLegend(area);
                break;
            case ChartStyle.Pie:
            case ChartStyle.Donut:
                ConfigureAreaAsPieSeries();
                break;
        }
        UpdateRowCountLabel();
    }

    private void SetChartStyle(ChartStyle style)
    {
        // The chart area is reconfigured only when the style changes, so switching reports within
        // one style keeps the area and controllers.
        if (currentlyExpandedChart != style)
        {
            switch (style)
            {
                case ChartStyle.None:
                    ResetChart();
                    break;
                case ChartStyle.Bar:
                    ConfigureAsChartView();
                    break;
                case ChartStyle.DrillDown:
                    ConfigureAsDrillDownView();
                    break;
                case ChartStyle.Pie:
                case ChartStyle.Donut:
                    ConfigureAreaAsChartViewDrillDownPieSeries();
                    break;
                case ChartStyle.Line:
                case ChartStyle.Spline:
                    ConfigureAsLineView();
                    break;
            }
            // Assigned after configuring, so the Configure methods still see the previous style.
            currentlyExpandedChart = style;
            radGridView1.EnableFiltering = true;
        }
    }

    private void ResetChart()
    {
        radChartView.DrillToTop();
        radChartView.Series.Clear();
        radChartView.Controllers.Clear();
        radChartView.Title = string.Empty;
        radChartView.LegendTitle = string.Empty;
        radChartView.ChartElement.Text = string.Empty;
        radChartView.ShowDrillNavigation = false;
        mclickedPieButton = ChartReport.CallChartDrillDown;
        mclckedButton = (RadMenuItem)radDropDownButtonChartDrillDown.Items[0];
    }

    #region Tooltips
    private void Tooltip_TextNeeded(object sender, DataPointTooltipTextNeededEventArgs e)
    {
        // With no formatter set, the controller keeps its default tooltip text.
        tooltipFormatter?.Invoke(e);
    }

    private void CategoryTooltip(DataPointTooltipTextNeededEventArgs e)
    {
        CategoricalDataPoint point = (CategoricalDataPoint)e.DataPoint;
        e.Text = string.Format(StringResources.cgt(1080865451), valueColumn, point.Label, categoryColumn, point.Category);
    }

    private void ImeiTooltip(DataPointTooltipTextNeededEventArgs e)
    {
        CategoricalDataPoint point = (CategoricalDataPoint)e.DataPoint;
        string name;
        imeiNames.TryGetValue((string)point.Category, out name);
        e.Text = string.Format(StringResources.cgt(1080865459), name, categoryColumn, point.Category);
    }

    private void DurationTooltip(DataPointTooltipTextNeededEventArgs e)
    {
        CategoricalDataPoint point = (CategoricalDataPoint)e.DataPoint;
        TimeSpan duration;
        // A score with no entry leaves duration at TimeSpan.Zero.
        double_chart_time_axis_data.TryGetValue((int)point.Value.Value, out duration);
        e.Text = string.Format(StringResources.cgt(1080865451), valueColumn, duration, categoryColumn, point.Category);
    }

    private void CallersPieTooltip(DataPointTooltipTextNeededEventArgs e)
    {
        PieDataPoint point = (PieDataPoint)e.DataPoint;
        e.Text = string.Format(StringResources.cgt(1080865502), point.Value);
    }

    private void LocationsPieTooltip(DataPointTooltipTextNeededEventArgs e)
    {
        PieDataPoint point = (PieDataPoint)e.DataPoint;
        e.Text = string.Format(StringResources.cgt(1080865517), point.Value);
    }

    private void DurationPieTooltip(DataPointTooltipTextNeededEventArgs e)
    {
        PieDataPoint point = (PieDataPoint)e.DataPoint;
        TimeSpan duration;
        double_chart_time_axis_data.TryGetValue((int)point.Value.Value, out duration);
        e.Text = string.Format(StringResources.cgt(1080865528), duration);
    }

    private void CountPieTooltip(DataPointTooltipTextNeededEventArgs e)
    {
        PieDataPoint point = (PieDataPoint)e.DataPoint;
        e.Text = string.Format(StringResources.cgt(1080865294), point.Value);
    }
    #endregion

    #region handling ChartViewLableFormatting for different charts
    private void RadChartView1_LabelFormatting(object sender, ChartViewLabelFormattingEventArgs e)
    {
        labelFormatter.Invoke(e);
    }

    private void PieChart(ChartViewLabelFormattingEventArgs e)
    {
        PieDataPoint v = e.LabelElement.DataPoint as PieDataPoint;
        // Zero-value slices get no label.
        if (v.Value == 0)
        {
            e.LabelElement.Text = string.Empty;
            return;
        }
        string tagValue = v.LegendTitle;

        e.LabelElement.Text = string.Format("{0} {1} ({2})", tagValue, v.Value, string.Format(StringResources.cgt(1080865323), v.Label));
    }

    private void DurationPieLabel(ChartViewLabelFormattingEventArgs e)
    {
        PieDataPoint v = e.LabelElement.DataPoint as PieDataPoint;
        if (v.Value == 0)
        {
            e.LabelElement.Text = string.Empty;
            return;
        }
        string tagValue = v.LegendTitle;
        TimeSpan duration;
        double_chart_time_axis_data.TryGetValue((int)v.Value.Value, out duration);
        e.LabelElement.Text = string.Format("{0} {1} ({2})", tagValue, duration, string.Format(StringResources.cgt(1080865323), v.Label));
    }

    private void TopPieLabel(ChartViewLabelFormattingEventArgs e)
    {
        PieDataPoint v = e.LabelElement.DataPoint as PieDataPoint;
        if (v.Value == 0)
        {
            e.LabelElement.Text = string.Empty;
            return;
        }
        e.LabelElement.Text = string.Format("{0} {1} ({2})", v.LegendTitle, v.Value, string.Format(StringResources.cgt(1080865323), v.Label));
    }

    private void LineChart(ChartViewLabelFormattingEventArgs e)
    {
        // Zero-value points get no label.
        if ((e.LabelElement.DataPoint as CategoricalDataPoint).Value == 0)
        {
            e.LabelElement.Text = string.Empty;
            return;
        }
        e.LabelElement.BackColor = Color.Transparent;
        e.LabelElement.BorderColor = Color.Transparent;
    }
    #endregion

    #region AutoFrom and AreaDesign Initialization
    private void InitializeAutoFromChartButtons()
    {
        radDropDownButtonChartDrillDown.UseDefaultDisabledPaint = true;
        // Each DefaultItem is a separate item with empty text and the same ChartReport as
        // Items[0]. The click handlers compare against it to take the title from Items[0].
        radDropDownButtonChartDrillDown.DefaultItem = ButtonMenuItemPieChart(string.Empty, ChartReport.CallChartDrillDown, radButtonDrillDown_Click);
        radDropDownButtonChartDrillDown.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865340), ChartReport.CallChartDrillDown, radButtonDrillDown_Click));
        radDropDownButtonChartDrillDown.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865357), ChartReport.HourWiseCallsDrillDown, radButtonDrillDown_Click));

        radDropDownButtonChartBar.UseDefaultDisabledPaint = true;
        radDropDownButtonChartBar.DefaultItem = ButtonMenuItemPieChart(string.Empty, ChartReport.MaxCallBar, radButtonBar_Click);
        radDropDownButtonChartBar.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080885133), ChartReport.MaxCallBar, radButtonBar_Click));
        radDropDownButtonChartBar.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080885101), ChartReport.MaxLocationBar, radButtonBar_Click));
        radDropDownButtonChartBar.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080877234), ChartReport.MaxDurationBar, radButtonBar_Click));
        radDropDownButtonChartBar.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080877306), ChartReport.MaxIMEIBar, radButtonBar_Click));

        radDropDownButtonChartPie.UseDefaultDisabledPaint = true;
        radDropDownButtonChartPie.DefaultItem = ButtonMenuItemPieChart(string.Empty, ChartReport.CallTypePie, radButtonAutoFromChartPie_Click);
        radDropDownButtonChartPie.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865367), ChartReport.CallTypePie, radButtonAutoFromChartPie_Click));
        radDropDownButtonChartPie.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865383), ChartReport.CircleWisePie, radButtonAutoFromChartPie_Click));
        radDropDownButtonChartPie.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865397), ChartReport.NumberTypePie, radButtonAutoFromChartPie_Click));
        radDropDownButtonChartPie.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865667), ChartReport.Top10CallersPie, radButtonAutoFromChartPie_Click));
        radDropDownButtonChartPie.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865708), ChartReport.Top10LocationsPie, radButtonAutoFromChartPie_Click));
        radDropDownButtonChartPie.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865719), ChartReport.Top10DurationsPie, radButtonAutoFromChartPie_Click));

        radDropDownButtonChartDonut.UseDefaultDisabledPaint = true;
        radDropDownButtonChartDonut.DefaultItem = ButtonMenuItemPieChart(string.Empty, ChartReport.CallTypeDonut, radButtonAutoFromChartPie_Click);
        radDropDownButtonChartDonut.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865367), ChartReport.CallTypeDonut, radButtonAutoFromChartPie_Click));
        radDropDownButtonChartDonut.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865383), ChartReport.CircleWiseDonut, radButtonAutoFromChartPie_Click));
        radDropDownButtonChartDonut.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865397), ChartReport.NumberTypeDonut, radButtonAutoFromChartPie_Click));
        radDropDownButtonChartDonut.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865667), ChartReport.Top10CallersDonut, radButtonAutoFromChartPie_Click));
        radDropDownButtonChartDonut.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865708), ChartReport.Top10LocationsDonut, radButtonAutoFromChartPie_Click));
        radDropDownButtonChartDonut.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080865719), ChartReport.Top10DurationsDonut, radButtonAutoFromChartPie_Click));

        radDropDownButtonChartLine.UseDefaultDisabledPaint = true;
        radDropDownButtonChartLine.DefaultItem = ButtonMenuItemPieChart(string.Empty, ChartReport.MaxCallLine, radButtonLine_Click);
        radDropDownButtonChartLine.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080885133), ChartReport.MaxCallLine, radButtonLine_Click));
        radDropDownButtonChartLine.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080885101), ChartReport.MaxLocationLine, radButtonLine_Click));
        radDropDownButtonChartLine.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080877234), ChartReport.MaxDurationLine, radButtonLine_Click));
        radDropDownButtonChartLine.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080877306), ChartReport.MaxIMEILine, radButtonLine_Click));

        radDropDownButtonChartSpline.UseDefaultDisabledPaint = true;
        radDropDownButtonChartSpline.DefaultItem = ButtonMenuItemPieChart(string.Empty, ChartReport.MaxCallSpline, radButtonAutoFromChartSpline_Click);
        radDropDownButtonChartSpline.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080885133), ChartReport.MaxCallSpline, radButtonAutoFromChartSpline_Click));
        radDropDownButtonChartSpline.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080885101), ChartReport.MaxLocationSpline, radButtonAutoFromChartSpline_Click));
        radDropDownButtonChartSpline.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080877234), ChartReport.MaxDurationSpline, radButtonAutoFromChartSpline_Click));
        radDropDownButtonChartSpline.Items.Add(ButtonMenuItemPieChart(StringResources.cgt(1080877306), ChartReport.MaxIMEISpline, radButtonAutoFromChartSpline_Click));

        // Starts with the first drill-down item, so the first report selection draws the call
        // drill-down chart.
        mclckedButton = (RadMenuItem)radDropDownButtonChartDrillDown.Items[0];
    }

    private RadMenuItem ButtonMenuItemPieChart(string text, ChartReport pick, EventHandler eventHandler)
    {
        RadMenuItem CallReportPie = new RadMenuItem(text);
        CallReportPie.Tag = pick;
        CallReportPie.Click += eventHandler;
        return CallReportPie;
    }

    private void radButtonDrillDown_Click(object sender, EventArgs e)
    {
        mclckedButton = sender as RadMenuItem;
        // Tag holds the ChartReport set by ButtonMenuItemPieChart.
        mclickedPieButton = (ChartReport)mclckedButton.Tag;
        labelFormatter = LineChart;
        SetChartStyle(ChartStyle.DrillDown);
        radChartView.DrillToTop();
        radChartView.Series.Clear();

        switch (mclickedPieButton)
        {
            case ChartReport.CallChartDrillDown:
                // The drill handler is swapped together with the report, so RadChartView_Drill
                // follows the chart on screen.
                drillHandler = RadChartViewNumberDDDrilldown;
                radGridView1.DataSource = null;
                radGridView1.DataSource = SelectedSource().Calls;
                SetChartViewDrillDownGraph(radChartView.View, MonthBarsColumn(), "Time");
                break;
            case ChartReport.HourWiseCallsDrillDown:
                drillHandler = HourWiseDrilldown;
                FillHourWiseGrid();
                // Runs after FillHourWiseGrid, because the hour columns exist only once the hour
                // table is bound.
                DisableHourColumnFiltering();
                SetChartViewDrillDownGraph(radChartView.View, DateBarColumn(), " Date");
                DrillDownColumnChart();
                break;
        }

        GridHelper.FormatColumns(radGridView1);
        radGridView1.BestFitColumns(BestFitColumnMode.DisplayedCells);
        radChartView.Title = mclckedButton == radDropDownButtonChartDrillDown.DefaultItem ? radDropDownButtonChartDrillDown.Items[0].Text : mclckedButton.Text;
    }

    private void radButtonBar_Click(object sender, EventArgs e)
    {
        mclckedButton = sender as RadMenuItem;
        mclickedPieButton = (ChartReport)mclckedButton.Tag;
        labelFormatter = LineChart;
        SetChartStyle(ChartStyle.Bar);

        BarSeries bar = new BarSeries();
        bar.Palette = new PaletteEntry(Color.Orange, Color.Black);

        switch (mclickedPieButton)
        {
            case ChartReport.MaxCallBar:
                FillMaxCallSeries(bar);
                break;
            case ChartReport.MaxLocationBar:
                FillMaxLocationSeries(bar);
                break;
            case ChartReport.MaxDurationBar:
                FillMaxDurationSeries(bar);
                break;
            case ChartReport.MaxIMEIBar:
                FillMaxImeiSeries(bar);
                break;
        }

        string title = mclckedButton == radDropDownButtonChartBar.DefaultItem ? radDropDownButtonChartBar.Items[0].Text : mclckedButton.Text;
        // The title is prefixed with the style name and a dash, for example "Bar-" followed by the
        // item text.
        radChartView.Title = $"{currentlyExpandedChart}-{title}";
    }

    /// <summary>
    /// EventHandler for sub menu of pie and donut charts
    /// </summary>
    private void radButtonAutoFromChartPie_Click(object sender, EventArgs e)
    {
        mclckedButton = sender as RadMenuItem;
        mclickedPieButton = (ChartReport)mclckedButton.Tag;

        switch (mclickedPieButton)
        {
            case ChartReport.CallTypePie:
            case ChartReport.CallTypeDonut:
                ApplyPieChart(PieChart, CountPieTooltip, ShowCallTypePie);
                break;
            case ChartReport.CircleWisePie:
            case ChartReport.CircleWiseDonut:
                ApplyPieChart(args =>
                {
                    PieDataPoint point = args.LabelElement.DataPoint as PieDataPoint;
                    if (point.Value == 0)
                    {
                        args.LabelElement.Text = string.Empty;
                        return;
                    }
                    string legend = point.LegendTitle;
                    // Shows only the segment between the first and second '-' of the legend title.
                    // A title without a '-' throws IndexOutOfRangeException.
                    args.LabelElement.Text = string.Format("{0} {1} ({2})", legend.Split('-')[1], point.Value, string.Format(StringResources.cgt(1080865323), point.Label));
                    args.LabelElement.TextAlignment = ContentAlignment.MiddleCenter;
                }, CountPieTooltip, () =>
                {
                    ReportSource source = SelectedSource();
                    DataTable tableTopData;
                    ReportExporter.CountByNumber(TableHelper.GetRows(source.Calls), new Dictionary<string, ColumnMap>[] { source.Numbers }, true, out tableTopData);
                    // CopyToDataTable throws InvalidOperationException when no row has "Voice" in
                    // column 2.
                    tableTopData = TableHelper.GetRows(tableTopData).Where(row => (string)row[2] == "Voice").CopyToDataTable();
                    ColumnHelper.MarkHidden(tableTopData.Columns, tableTopData.Columns["Count"].Ordinal, 4);
                    radGridView1.DataSource = null;
                    radGridView1.DataSource = tableTopData;
                    ConfigureAreaAsPieSeries();
                });
                break;
            case ChartReport.NumberTypePie:
            case ChartReport.NumberTypeDonut:
                ApplyPieChart(TopPieLabel, CountPieTooltip, ShowNumberTypePie);
                break;
            case ChartReport.Top10CallersPie:
            case ChartReport.Top10CallersDonut:
                ApplyPieChart(TopPieLabel, CallersPieTooltip, Top10Callers);
                break;
            case ChartReport.Top10LocationsPie:
            case ChartReport.Top10LocationsDonut:
                ApplyPieChart(TopPieLabel, LocationsPieTooltip, Top10Location);
                break;
            case ChartReport.Top10DurationsPie:
            case ChartReport.Top10DurationsDonut:
                ApplyPieChart(DurationPieLabel, DurationPieTooltip, Top10Duration);
                break;
        }

        // Pie and donut share this handler, so the default item is recognised by its empty text
        // rather than by reference.
        string title = mclckedButton.Text == string.Empty ? radDropDownButtonChartPie.Items[0].Text : mclckedButton.Text;
        radChartView.Title = $"{currentlyExpandedChart}-{title}";
    }

    private void ApplyPieChart(Action<ChartViewLabelFormattingEventArgs> labelFormat, Action<DataPointTooltipTextNeededEventArgs> tooltip, Action fillChart)
    {
        labelFormatter = labelFormat;
        tooltipFormatter = tooltip;
        // This relies on every Pie member of ChartReport having an even value and every Donut
        // member an odd one. A new member has to keep that parity or it opens in the wrong style.
        SetChartStyle((int)mclickedPieButton % 2 == 0 ? ChartStyle.Pie : ChartStyle.Donut);
        // The style must be set before filling, because ConfigureAreaAsPieSeries reads
        // currentlyExpandedChart to choose between PieSeries and DonutSeries.
        fillChart.Invoke();
    }

    private void radButtonLine_Click(object sender, EventArgs e)
    {
        mclckedButton = sender as RadMenuItem;
        mclickedPieButton = (ChartReport)mclckedButton.Tag;
        labelFormatter = LineChart;
        SetChartStyle(ChartStyle.Line);

        LineSeries line = new LineSeries();
        line.Palette = new PaletteEntry(Color.Blue, Color.DarkGray);
        line.PointSize = new Size(10, 10);
        line.BorderWidth = 5;

        switch (mclickedPieButton)
        {
            case ChartReport.MaxCallLine:
                FillMaxCallSeries(line);
                break;
            case ChartReport.MaxLocationLine:
                FillMaxLocationSeries(line);
                break;
            case ChartReport.MaxDurationLine:
                FillMaxDurationSeries(line);
                break;
            case ChartReport.MaxIMEILine:
                FillMaxImeiSeries(line);
                break;
        }

        string title = mclckedButton == radDropDownButtonChartLine.DefaultItem ? radDropDownButtonChartLine.Items[0].Text : mclckedButton.Text;
        radChartView.Title = $"{currentlyExpandedChart}-{title}";
    }

    private void radButtonAutoFromChartSpline_Click(object sender, EventArgs e)
    {
        mclckedButton = sender as RadMenuItem;
        mclickedPieButton = (ChartReport)mclckedButton.Tag;
        labelFormatter = LineChart;
        SetChartStyle(ChartStyle.Spline);

        AreaSeries area = new AreaSeries();
        area.Palette = new PaletteEntry(Color.Blue, Color.DarkGray);
        area.PointSize = new Size(10, 10);
        area.BorderWidth = 5;

        switch (mclickedPieButton)
        {
            case ChartReport.MaxCallSpline:
                FillMaxCallSeries(area);
                break;
            case ChartReport.MaxLocationSpline:
                FillMaxLocationSeries(area);
                break;
            case ChartReport.MaxDurationSpline:
                FillMaxDurationSeries(area);
                break;
            case ChartReport.MaxIMEISpline:
                FillMaxImeiSeries(area);
                break;
        }

        string title = mclckedButton == radDropDownButtonChartSpline.DefaultItem ? radDropDownButtonChartSpline.Items[0].Text : mclckedButton.Text;
        radChartView.Title = $"{currentlyExpandedChart}-{title}";
    }
    #endregion

    #region DrillDown Charts
    private void ConfigureAsDrillDownView()
    {
        if (radChartView.AreaType != ChartAreaType.Cartesian)
        {
            radChartView.AreaType = ChartAreaType.Cartesian;
        }

        radChartView.ShowDrillNavigation = true;
        radChartView.ShowLegend = false;
        if (string.IsNullOrEmpty(radChartView.ChartElement.Text))
        {
            radChartView.ChartElement.Text = "Some text";
        }
        radChartView.ChartElement.DrillNavigationMode = default(DrillNavigationMode);
        radChartView.Controllers.Clear();
        // Drill-down charts get only the drill controller, so they show no tooltips.
        radChartView.Controllers.Add(new DrillDownController());
    }

    private void SetChartViewDrillDownGraph(ChartView view, BarSeries series, string category)
    {
        // Forces the drill-down style; this is a no-op when it is already active.
        SetChartStyle(ChartStyle.DrillDown);
        radChartView.ShowPanZoom = true;
        view.AreaType = ChartAreaType.Cartesian;
        CartesianArea area = view.GetArea<CartesianArea>();

        area.ShowGrid = true;
        CartesianGrid cartesianGrid = area.GetGrid<CartesianGrid>();
        cartesianGrid.DrawHorizontalFills = true;
        cartesianGrid.DrawVerticalStripes = true;
        cartesianGrid.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;

        view.Series.Clear();
        view.Axes.Clear();
        // Pan and zoom are reset before the new series is added, so a previous level's zoom does
        // not carry over.
        view.Pan(0, 0);
        view.Zoom(1, 1);
        series.ShowLabels = true;
        series.LegendTitle = "";
        view.Series.Add(series);
        LinearAxis verticalAxis = series.VerticalAxis as LinearAxis;
        // Keeps the call-count axis from placing ticks between whole numbers.
        if (verticalAxis.MajorStep < 1) verticalAxis.MajorStep = 1;

        // Horizontal Axis
        series.HorizontalAxis.Title = category;
        // Only the exact string "Date" matches. Callers passing " Date", " Minutes" or "Time" take
        // the else branch with unrotated labels.
        if (category == "Date")
        {
            // Integer division happens before the conversion. 31 points give 3 and a zoom of 3,
            // while 9 points give 0 and a zoom of 1.
            double NumberOfBarsShouldBeRG = series.DataPoints.Count / 10;
            view.Zoom(NumberOfBarsShouldBeRG > 1 ? NumberOfBarsShouldBeRG : 1, 1);
            series.HorizontalAxis.LabelFitMode = Telerik.Charting.AxisLabelFitMode.Rotate;
            series.HorizontalAxis.LabelRotationAngle = 300;
        }
        else
        {
            series.HorizontalAxis.LabelFitMode = Telerik.Charting.AxisLabelFitMode.None;
        }
        // Vertical Axis
        series.VerticalAxis.Title = "Calls";
        double NumberOfBarsShouldBe =
            Math.Max(radGridView1.ChildRows.Count / 10d, 1);

        double zoom = Math.Min(NumberOfBarsShouldBe, 1);
        radChartView.Zoom(zoom, 1);
    }

    private void RadChartView_Drill(object sender, DrillEventArgs e)
    {
        drillHandler.Invoke(e);
    }

    private void RadChartViewNumberDDDrilldown(DrillEventArgs e)
    {
        switch (e.Level)
        {
            case 1:
                {
                    // With no selected point, nothing is rebuilt and the view keeps its earlier
                    // series.
                    if (e.SelectedPoint == null)
                    {
                        break;
                    }

                    e.View.ViewName = ((e.SelectedPoint as CategoricalDataPoint).Category).ToString();
                    // Level 1 turns a month bar into one bar per day of that month. Level 2 turns
                    // a day bar into one bar per GetLabel value.
                    SetChartViewDrillDownGraph(e.View, MonthDaysColumn((e.SelectedPoint as CategoricalDataPoint).Category), " Minutes");
                    break;
                }
            case 2:
                {
                    if (e.SelectedPoint == null)
                    {
                        break;
                    }

                    e.View.ViewName = ((e.SelectedPoint as CategoricalDataPoint).Category).ToString();
                    SetChartViewDrillDownGraph(e.View, DayLabelsColumn((e.SelectedPoint as CategoricalDataPoint).Category), "Date");
                    break;
                }
        }
    }

    private void HourWiseDrilldown(DrillEventArgs e)
    {
        switch (e.Level)
        {
            case 1:
                // Needs more than one visible row. Otherwise the drill is cancelled and the chart
                // stays at the top level.
                if (e.SelectedPoint != null && radGridView1.ChildRows.Count > 1)
                {
                    object category = (e.SelectedPoint as CategoricalDataPoint).Category;
                    e.View.ViewName = string.Format(StringResources.cgt(1080865620), category);
                    Color barColor = radChartView.Series[0].Children[e.SelectedPoint.Index].BackColor;
                    // The detail bars reuse the colour of the clicked hour bar.
                    SetChartViewDrillDownGraph(e.View, HourDetailColumn(category.ToString(), barColor), "Date");
                    return;
                }
                e.Cancel = true;
                break;
            case 2:
                // The hour-wise chart has only two levels, so a second drill is always cancelled.
                e.Cancel = true;
                break;
        }
    }

    private BarSeries MonthBarsColumn()
    {
        selectionDictionary = radGridView1.ChildRows.AsEnumerable()
            .GroupBy(new Func<GridViewRowInfo, int>(DelegateCache.Shared.GetMonthKey))
            .ToDictionary(grp => grp.Key, grp => grp.ToArray());

        BarSeries barDD = new BarSeries();
        barDD.Palette = new PaletteEntry(Color.YellowGreen, Color.Black);

        // Min and Max throw InvalidOperationException on an empty dictionary, so at least one grid
        // row must be visible. The filter handler removes any filter that leaves no rows.
        int first = selectionDictionary.Keys.Min();
        int last = selectionDictionary.Keys.Max();
        int g = first;
        while (g <= last)
        {
            GridViewRowInfo[] dataRows;
            barDD.DataPoints.Add(new CategoricalDataPoint(selectionDictionary.TryGetValue(g, out dataRows) ? dataRows.Length : 0, MonthLabel(g)));
            g++;
            // Keys are year*100+month, so after month 12 the counter jumps to January of the next
            // year. For example 202412 steps to 202413, and 202413+88 = 202501. Months inside the
            // range that have no rows still get a zero bar.
            if (g % 100 == 13) g = g + 88;
        }

        return barDD;
    }

    private string MonthLabel(int value)
    {
        // value%100 picks a label from TIME_BUCKETS and value/100 is the year. For example 202403
        // gives TIME_BUCKETS[3] followed by " 2024".
        return TIME_BUCKETS[value % 100] + " " + (value / 100);
    }

    private int ParseMonthLabel(string value)
    {
        string[] singlew = value.Split(' ');
        // This inverts MonthLabel. The first word is looked up in TIME_BUCKETS and the second
        // word must be the year.
        return (int.Parse(singlew[1]) * 100) + Array.IndexOf(TIME_BUCKETS, singlew[0]);
    }

    private BarSeries MonthDaysColumn(object category)
    {
        int key = ParseMonthLabel((string)category);
        // Reads the groups built by MonthBarsColumn. The category must come from that same
        // top-level chart, or the lookup throws KeyNotFoundException.
        monthDictionary = selectionDictionary[key].AsEnumerable()
            .GroupBy(new Func<GridViewRowInfo, int>(DelegateCache.Shared.GetDayKey))
            .ToDictionary(grp => grp.Key, grp => grp.ToArray());

        BarSeries barDD = new BarSeries();
        barDD.Palette = new PaletteEntry(Color.SkyBlue, Color.Black);

        int year = key / 100;
        int month = key % 100;
        // The key encodes year*100+month, so 202402 means February 2024 and gives 29 bars, one per
        // day. Days with no rows get a zero bar.
        int days = DateTime.DaysInMonth(year, month);
        for (int day = 1; day <= days; day++)
        {
            GridViewRowInfo[] dataRows;
            barDD.DataPoints.Add(new CategoricalDataPoint(monthDictionary.TryGetValue(day, out dataRows) ? dataRows.Length : 0, day));
        }
        return barDD;
    }

    private BarSeries DayLabelsColumn(object category)
    {
        // The category is the int day put on the bar by MonthDaysColumn.
        int day = (int)category;
        IEnumerable<KeyCount<string, int>> counts = monthDictionary[day].AsEnumerable()
            .GroupBy(new Func<GridViewRowInfo, string>(DelegateCache.Shared.GetLabel))
            .Select(grp => new KeyCount<string, int>(grp.Key, grp.Count()));

        BarSeries barDD = new BarSeries();
        barDD.Palette = new PaletteEntry(Color.Orange, Color.Black);
        foreach (KeyCount<string, int> item in counts.OrderByDescending(count => count.GetCount()))
        {
            barDD.DataPoints.Add(new CategoricalDataPoint(item.GetCount(), item.GetKey()));
        }
        return barDD;
    }
    #endregion

    #region NumberCallHoursWise DrillDownAbility
    private void FillHourWiseGrid()
    {
        List<DataRow>[] hourRows = new List<DataRow>[24];
        string[] hourNames = new string[24];
        for (int hour = 0; hour < 24; hour++)
        {
            // These names become the hour column names that HourDetailColumn and DateBarColumn
            // read back.
            hourRows[hour] = new List<DataRow>();
            hourNames[hour] = string.Format(StringResources.cgt(1080865528), hour);
        }

        ReportSource source = SelectedSource();
        DataRowCollection rows = source.Calls.Rows;
        for (int i = 0; i < rows.Count; i++)
        {
            DataRow row = rows[i];
            // StartColumn must hold DateTime values, or the cast throws InvalidCastException.
            int rowHour = ((DateTime)row[source.StartColumn]).Hour;
            hourRows[rowHour].Add(row);
        }

        DataTable hourTable = BuildHourWiseTable(hourRows, hourNames, source);
        radGridView1.DataSource = null;
        radGridView1.DataSource = hourTable;
    }

    private DataTable BuildHourWiseTable(List<DataRow>[] hourRows, string[] hourNames, ReportSource source)
    {
        Dictionary<string, int[]> numberCounts = new Dictionary<string, int[]>(StringComparer.Ordinal);
        for (int hour = 0; hour < 24; hour++)
        {
            List<DataRow> rows = hourRows[hour];
            for (int i = 0; i < rows.Count; i++)
            {
                DataRow row = rows[i];
                string caller = (string)row[source.CallerColumn];
                string callee = (string)row[source.CalleeColumn];
                int[] counts;
                if (!numberCounts.TryGetValue(caller, out counts))
                {
                    // Holds 24 hour slots, plus the running total at index 24.
                    counts = new int[25];
                    numberCounts.Add(caller, counts);
                }
                // Each row is counted twice, once under its caller and once under its callee, both
                // in its hour slot and in the total at index 24. A 14:05 row from A to B adds one
                // to A[14], A[24], B[14] and B[24]. A row whose caller equals its callee adds two
                // to the same array.
                counts[hour]++;
                counts[24]++;
                if (!numberCounts.TryGetValue(callee, out counts))
                {
                    counts = new int[25];
                    numberCounts.Add(callee, counts);
                }
                counts[hour]++;
                counts[24]++;
            }
        }

        DataTable table = new DataTable();
        DataColumnCollection columns = table.Columns;
        DataColumn numberColumn = columns.Add(StringResources.cgt(1080885148));
        DataColumn nameColumn = columns.Add(StringResources.cgt(1080875797));
        DataColumn typeColumn = columns.Add(StringResources.cgt(1080885183));
        DataColumn totalColumn = columns.Add(StringResources.cgt(1080885170), typeof(int));
        for (int hour = 0; hour < 24; hour++)
        {
            columns.Add(hourNames[hour], typeof(int));
        }

        foreach (KeyValuePair<string, int[]> pair in numberCounts.OrderByDescending(entry => entry.Value[24]))
        {
            DataRow newRow = table.NewRow();
            newRow[numberColumn] = pair.Key;
            ColumnMap columnMap;
            // Numbers missing from source.Numbers keep DBNull in the name and type columns.
            if (source.Numbers.TryGetValue(pair.Key, out columnMap))
            {
                newRow[nameColumn] = columnMap.Name;
                newRow[typeColumn] = LookupTable2.NumberTypeLabels[columnMap.NumberType];
            }
            int[] hourCounts = pair.Value;
            newRow[totalColumn] = hourCounts[24];
            for (int hour = 0; hour < 24; hour++)
            {
                // Hour columns start at ordinal 4, after number, name, type and total.
                newRow[4 + hour] = hourCounts[hour];
            }
            table.Rows.Add(newRow);
        }

        // After the descending sort, the first row has the largest total. Its 24 hour values are
        // copied into hourTotals[4..27] and the row is then removed. Rows[0] throws
        // IndexOutOfRangeException if the report has no rows.
        object[] totals = table.Rows[0].ItemArray;
        for (int i = 4; i < 28; i++)
        {
            hourTotals[i] = (int)totals[i];
        }
        table.Rows.RemoveAt(0);
        return table;
    }

    private void DisableHourColumnFiltering()
    {
        // Starts at ordinal 3, so the total column and all hour columns are excluded from
        // filtering. Only the first three columns stay filterable.
        for (int i = 3; i < radGridView1.ColumnCount; i++)
        {
            radGridView1.Columns[i].AllowFiltering = false;
        }
    }

    private BarSeries DateBarColumn()
    {
        BarSeries barDD = new BarSeries();
        // Assumes the grid is bound to the hour-wise table. With more than 28 columns, hourTotals
        // would be indexed past its end.
        for (int i = 4; i < radGridView1.ColumnCount; i++)
        {
            barDD.DataPoints.Add(new CategoricalDataPoint(hourTotals[i], radGridView1.Columns[i].Name));
        }
        return barDD;
    }

    private BarSeries HourDetailColumn(string column, Color color)
    {
        BarSeries barDD = new BarSeries();
        barDD.Palette = new PaletteEntry(color, Color.Black);
        List<CategoricalDataPoint> points = new List<CategoricalDataPoint>();
        // Builds one bar per visible row with a non-zero count in the chosen hour column. Each bar
        // is labelled by the row's first column, and the bars are sorted largest first.
        for (int i = 0; i < radGridView1.ChildRows.Count; i++)
        {
            DataRow dataRow = GridRowExtensions.GetDataRow(radGridView1.ChildRows[i]);
            if ((int)dataRow[column] != 0)
            {
                points.Add(new CategoricalDataPoint((int)dataRow[column], dataRow[0].ToString()));
            }
        }
        barDD.DataPoints.AddRange(points.OrderByDescending(point => point.Value));
        return barDD;
    }

    private void NumberCallHoursWiseDrilldown()
    {
        ColumnCursor cursor = new ColumnCursor();
        cursor.columnIndex = 4;
        while (cursor.columnIndex < radGridView1.ColumnCount)
        {
            // Recomputes hour totals from the rows the filter leaves visible, so the hour bars
            // match the filtered grid.
            hourTotals[cursor.columnIndex] = radGridView1.ChildRows.AsEnumerable().Sum(new Func<GridViewRowInfo, int>(cursor.GetRowValue));
            cursor.columnIndex++;
        }
    }

    private void DrillDownColumnChart()
    {
        ChartSeries series = radChartView.Series[0];
        for (int i = 0; i < series.Children.Count; i++)
        {
            // There is one bar per hour in column order, so index i is hour i. Hours 6 through 18
            // are drawn yellow and the rest dark blue. This must run after the series is in the
            // chart, because the bars are read from radChartView.Series[0].
            series.Children[i].BackColor = i >= 6 && i <= 18 ? Color.Yellow : Color.DarkBlue;
        }
        series.BorderColor = Color.Black;
    }
    #endregion

    #region BarCharts Logic
    private void FillMaxCallSeries(CartesianSeries series)
    {
        ReportSource source = SelectedSource();
        DataTable tablePrepared;
        ReportExporter.CountByNumber(TableHelper.GetRows(source.Calls), new Dictionary<string, ColumnMap>[] { source.Numbers }, true, out tablePrepared);
        // The first row of the prepared table is dropped before charting. The location and IMEI
        // fills keep theirs.
        tablePrepared.Rows.RemoveAt(0);
        tooltipFormatter = CategoryTooltip;
        ShowTableInSeries(tablePrepared, series, StringResources.cgt(1080885148), StringResources.cgt(1080885170));
    }

    private void FillMaxLocationSeries(CartesianSeries series)
    {
        ReportSource source = SelectedSource();
        DataTable tablePrepared;
        ReportExporter.CountByLocation(TableHelper.GetRows(source.Calls), new Dictionary<string, ColumnMapAlt>[] { source.csv }, out tablePrepared);
        tooltipFormatter = CategoryTooltip;
        ShowTableInSeries(tablePrepared, series, StringResources.cgt(1080885112), StringResources.cgt(1080885170));
    }

    private void FillMaxDurationSeries(CartesianSeries series)
    {
        ReportSource source = SelectedSource();
        DataTable tablePrepared;
        ReportExporter.TotalDurationByNumber(TableHelper.GetRows(source.Calls), new Dictionary<string, ColumnMap>[] { source.Numbers }, out tablePrepared);
        // The first row is dropped here too, as in FillMaxCallSeries.
        tablePrepared.Rows.RemoveAt(0);
        tooltipFormatter = DurationTooltip;
        ShowTableInSeries(tablePrepared, series, StringResources.cgt(1080885148), StringResources.cgt(1080877249));
    }

    private void FillMaxImeiSeries(CartesianSeries series)
    {
        ReportSource source = SelectedSource();
        DataTable tablePrepared;
        ReportExporter.CountByImei(TableHelper.GetRows(source.Calls), new Dictionary<string, string>[] { source.ImeiNames }, out tablePrepared);
        tooltipFormatter = ImeiTooltip;
        ShowTableInSeries(tablePrepared, series, StringResources.cgt(1080877069), StringResources.cgt(1080885170));
    }

    /// <summary>
    /// The chart is built from the grid's rows rather than the table, so it follows any filter the
    /// grid applies.
    /// </summary>
    private void ShowTableInSeries(DataTable table, CartesianSeries series, string category, string value)
    {
        radGridView1.DataSource = null;
        radGridView1.DataSource = table;
        GridHelper.FormatColumns(radGridView1);
        categoryColumn = category;
        valueColumn = value;
        barAxisAndSeriesLegend(series);
    }

    private void ConfigureAsChartView()
    {
        if (radChartView.AreaType != ChartAreaType.Cartesian)
        {
            radChartView.AreaType = ChartAreaType.Cartesian;
        }

        // Removes the drill controller left by a drill-down chart before the tooltip controller is
        // added.
        radChartView.Controllers.Clear();

        radChartView.ShowLegend = true;
        radChartView.ShowDrillNavigation = false;
        if (string.IsNullOrEmpty(radChartView.ChartElement.Text))
        {
            radChartView.ChartElement.Text = "Some text";
        }

        CartesianArea dc = radChartView.GetArea<CartesianArea>();
        dc.ShowGrid = true;
        var cartesianGrid = dc.GetGrid<CartesianGrid>();
        cartesianGrid.DrawHorizontalFills = true;
        cartesianGrid.DrawVerticalStripes = true;
        cartesianGrid.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
        radChartView.Controllers.Add(cacheTooltipController);
    }

    /// <summary>
    /// Fills the given series from the visible grid rows using categoryColumn and valueColumn, and
    /// replaces all series and axes. The series must be new and empty, because points are only
    /// added to it.
    /// </summary>
    private void barAxisAndSeriesLegend(CartesianSeries seriesHoursBarData)
    {
        radGridView1.BestFitColumns(BestFitColumnMode.DisplayedCells);
        radChartView.Pan(0, 0);
        radChartView.Zoom(1, 1);
        radChartView.Series.Clear();
        radChartView.Axes.Clear();
        //Pan Zoom and Scale Axis
        radChartView.ShowPanZoom = true;
        UpdateRowCountLabel();

        // Decided by mclickedPieButton, so a filter redraw treats the values the same way as the
        // last fill did.
        bool durationChart = mclickedPieButton == ChartReport.MaxDurationBar ||
            mclickedPieButton == ChartReport.MaxDurationSpline ||
            mclickedPieButton == ChartReport.MaxDurationLine;
        bool imeiChart = mclickedPieButton == ChartReport.MaxIMEIBar ||
            mclickedPieButton == ChartReport.MaxIMEISpline ||
            mclickedPieButton == ChartReport.MaxIMEILine;

        for (int i = 0; i < radGridView1.ChildRows.Count; i++)
        {
            DataRow dataRow = GridRowExtensions.GetDataRow(radGridView1.ChildRows[i]);

            if (durationChart)
            {
                // Duration values arrive as time strings and are plotted as minutes of the day.
                // The tooltip and the pie label turn that number back into a TimeSpan.
                seriesHoursBarData.DataPoints.Add(new CategoricalDataPoint(GenerateNumberScoreOfTime((string)dataRow[valueColumn]),
                    (string)dataRow[categoryColumn]));
            }
            else
            {
                if (imeiChart)
                {
                    // Keeps the first name seen for each IMEI, taken from dataRow[2]. ImeiTooltip
                    // reads this map.
                    if (!imeiNames.ContainsKey((string)dataRow[categoryColumn]))
                    {
                        imeiNames.Add((string)dataRow[categoryColumn], dataRow[2].ToString());
                    }
                }
                // Non-duration value columns must hold int, or the unboxing cast throws
                // InvalidCastException.
                seriesHoursBarData.DataPoints.Add(new CategoricalDataPoint((int)dataRow[valueColumn], dataRow[categoryColumn]));
            }
        }

        radChartView.Series.Add(seriesHoursBarData);
        CategoricalAxis cAxis = seriesHoursBarData.HorizontalAxis as CategoricalAxis;

        if (cAxis != null)
        {
            if (currentlyExpandedChart == ChartStyle.Line || currentlyExpandedChart == ChartStyle.Spline)
            {
                // Padding keeps the first and last points off the plot edges on line and area
                // charts.
                cAxis.PlotMode = Telerik.Charting.AxisPlotMode.OnTicksPadded;
            }
            cAxis.LabelFitMode = Telerik.Charting.AxisLabelFitMode.Rotate;
            cAxis.LabelRotationAngle = 300;
        }

        double NumberOfBarsShouldBe =
            Math.Max(radGridView1.ChildRows.Count / 10d, 1);
        // One zoom step per ten rows, at least 1 and at most 100. For example 250 rows give 25, 5
        // rows give 1 and 5000 rows give 100.
        double zoom = Math.Min(NumberOfBarsShouldBe, 100);
        radChartView.Zoom(zoom, 1);
        radChartView.LegendTitle = "LEGEND";

        if (durationChart)
        {
            seriesHoursBarData.LegendTitle = "LATENCY";
            seriesHoursBarData.VerticalAxis.Title = valueColumn;
        }
        else
        {
            seriesHoursBarData.LegendTitle = "CALLERS";
            seriesHoursBarData.VerticalAxis.Title = "Calls";
        }

        seriesHoursBarData.HorizontalAxis.Title = categoryColumn;
        radChartView.ChartElement.LegendElement.Alignment = ContentAlignment.TopCenter;
        seriesHoursBarData.ShowLabels = true;
    }

    private void ConfigureAsLineView()
    {
        if (radChartView.AreaType != ChartAreaType.Cartesian)
        {
            radChartView.AreaType = ChartAreaType.Cartesian;
        }

        radChartView.Controllers.Clear();

        radChartView.ShowLegend = true;
        radChartView.ShowDrillNavigation = false;
        if (string.IsNullOrEmpty(radChartView.ChartElement.Text))
        {
            radChartView.ChartElement.Text = "Some text";
        }
        radChartView.ShowToolTip = true;

        CartesianArea dc = radChartView.GetArea<CartesianArea>();
        dc.ShowGrid = true;
        var cartesianGrid = dc.GetGrid<CartesianGrid>();
        cartesianGrid.DrawHorizontalFills = true;
        cartesianGrid.DrawVerticalStripes = true;
        cartesianGrid.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
        radChartView.Controllers.Add(cacheTooltipController);
    }
    #endregion

    #region Pie Chart Handling
    private void ConfigureAreaAsChartViewDrillDownPieSeries()
    {
        // Cleared first, so controllers of the previous style do not stay attached.
        radChartView.Controllers.Clear();
        radChartView.ShowDrillNavigation = false;
        radChartView.ChartElement.Text = "";
        radChartView.ShowLegend = true;
        radChartView.ShowToolTip = true;

        radChartView.Controllers.Add(new SmartLabelsController() { Strategy = new PieTwoLabelColumnsStrategy() { DistanceToLabel = (-125) } });

        radChartView.Controllers.Add(cacheTooltipController);
    }

    private void ConfigureAreaAsPieSeries()
    {
        GridHelper.FormatColumns(radGridView1);
        radGridView1.BestFitColumns(BestFitColumnMode.DisplayedCells);
        radChartView.Series.Clear();
        radChartView.AreaType = ChartAreaType.Pie;
        this.radChartView.Area.View.Palette = new ChartColorPalette();

        ChartSeries series;

        // Any style other than Pie gets a DonutSeries.
        if (currentlyExpandedChart != ChartStyle.Pie)
        {
            series = new DonutSeries();
        }
        else
        {
            series = new PieSeries();
        }

        switch (mclickedPieButton)
        {
            case ChartReport.CallTypePie:
            case ChartReport.CallTypeDonut:
                // The number is a grid column index. It must match the table bound just before
                // this call.
                FillSeriesData(series, 5);
                break;
            case ChartReport.NumberTypePie:
            case ChartReport.NumberTypeDonut:
                FillSeriesData(series, 2);
                break;
            case ChartReport.CircleWisePie:
            case ChartReport.CircleWiseDonut:
                FillSeriesData(series, 1);
                break;
            case ChartReport.Top10CallersPie:
            case ChartReport.Top10CallersDonut:
                FillSeriesTopData(series, 3, 0);
                break;
            case ChartReport.Top10LocationsPie:
            case ChartReport.Top10LocationsDonut:
                FillSeriesTopData(series, 1, 0);
                break;
            case ChartReport.Top10DurationsPie:
            case ChartReport.Top10DurationsDonut:
                FillSeriesTopData(series, 3, 0);
                break;
        }

        series.ShowLabels = true;
        series.DrawLinesToLabels = true;
        radChartView.Series.Add(series);

        radChartView.ShowPanZoom = true;
        radChartView.LegendTitle = "LEGEND";
    }

    private void FillSeriesData(ChartSeries series, int column)
    {
        CircleGroupState state = new CircleGroupState();
        // The column index passed in reaches GetCircleKey and GetCellText through columnIndex.
        state.columnIndex = column;

        if (mclickedPieButton == ChartReport.CircleWisePie || mclickedPieButton == ChartReport.CircleWiseDonut)
        {
            var query = radGridView1.ChildRows.AsEnumerable()
                .Select(new Func<GridViewRowInfo, string>(state.GetCircleKey))
                .GroupBy(key => key, StringComparer.Ordinal)
                .OrderByDescending(grp => grp.Count());

            foreach (var dat in query)
            {
                string circleName;
                circleNames.TryGetValue(dat.Key, out circleName);
                // Concatenating a null name yields "", so an unknown circle code shows just the
                // code.
                series.DataPoints.Add(new PieDataPoint(dat.Count(), dat.Key + "\n" + circleName));
            }
        }
        else
        {
            // GroupBy keeps the order in which each value first appears, so these slices follow
            // row order. The circle-wise branch instead sorts by count.
            var grouping = radGridView1.ChildRows.AsEnumerable()
                .Select(new Func<GridViewRowInfo, string>(state.GetCellText))
                .GroupBy(key => key, StringComparer.Ordinal);

            foreach (var grp in grouping)
            {
                series.DataPoints.Add(new PieDataPoint(grp.Count(), grp.Key));
            }
        }

        radGridView1.EnableFiltering = true;
    }

    private void FillSeriesTopData(ChartSeries series, int valueColumn, int labelColumn)
    {
        bool durations = mclickedPieButton == ChartReport.Top10DurationsPie || mclickedPieButton == ChartReport.Top10DurationsDonut;
        foreach (GridViewRowInfo row in radGridView1.ChildRows)
        {
            // Durations are time strings, plotted as minutes of the day like the duration bars.
            object value = row.Cells[valueColumn].Value;
            series.DataPoints.Add(new PieDataPoint(durations ? GenerateNumberScoreOfTime((string)value) : (int)value, Convert.ToString(row.Cells[labelColumn].Value)));
        }
    }

    private void ShowCallTypePie()
    {
        radGridView1.DataSource = null;
        radGridView1.DataSource = SelectedSource().Calls;
        ConfigureAreaAsPieSeries();
    }

    private void ShowNumberTypePie()
    {
        ReportSource source = SelectedSource();
        DataTable tablePrepared;
        ReportExporter.CountByNumber(TableHelper.GetRows(source.Calls), new Dictionary<string, ColumnMap>[] { source.Numbers }, true, out tablePrepared);
        radGridView1.DataSource = null;
        radGridView1.DataSource = tablePrepared;
        ConfigureAreaAsPieSeries();
    }

    private void Top10Callers()
    {
        ReportSource source = SelectedSource();
        DataTable tableTop10;
        ReportExporter.CountByNumber(TableHelper.GetRows(source.Calls), new Dictionary<string, ColumnMap>[] { source.Numbers }, true, out tableTop10);
        // Keeps only "Voice" rows, skips the first of them and takes the next ten. An empty result
        // makes CopyToDataTable throw InvalidOperationException.
        tableTop10 = TableHelper.GetRows(tableTop10).Where(row => (string)row[2] == "Voice").Skip(1).Take(10).CopyToDataTable();
        ColumnHelper.MarkHidden(tableTop10.Columns, tableTop10.Columns["Count"].Ordinal, 4);
        radGridView1.DataSource = null;
        radGridView1.DataSource = tableTop10;
        ConfigureAreaAsPieSeries();
    }

    private void Top10Location()
    {
        ReportSource source = SelectedSource();
        DataTable tableFrequency;
        ReportExporter.CountByLocation(TableHelper.GetRows(source.Calls), new Dictionary<string, ColumnMapAlt>[] { source.csv }, out tableFrequency);
        // Skips the first row of the frequency table and keeps at most the next ten.
        // CopyToDataTable throws if nothing is left.
        IEnumerable<DataRow> top10Data = tableFrequency.AsEnumerable().Skip(1).Take(10);

        radGridView1.DataSource = null;
        radGridView1.DataSource = top10Data.CopyToDataTable();
        ConfigureAreaAsPieSeries();
    }

    private void Top10Duration()
    {
        ReportSource source = SelectedSource();
        DataTable topData;
        ReportExporter.TotalDurationByNumber(TableHelper.GetRows(source.Calls), new Dictionary<string, ColumnMap>[] { source.Numbers }, out topData);
        // Skips the first row and keeps at most the next ten. CopyToDataTable throws if nothing is
        // left.
        IEnumerable<DataRow> top10Data = TableHelper.GetRows(topData).Skip(1).Take(10);

        radGridView1.DataSource = null;
        radGridView1.DataSource = top10Data.CopyToDataTable();
        ConfigureAreaAsPieSeries();
    }
    #endregion

    private int GenerateNumberScoreOfTime(string time)
    {
        // "15:33:20" gives hh 15 and mm 33, so the score is 15*60+33 = 933 and the seconds are
        // dropped. A part that fails to parse counts as 0, but the string needs at least one ':'
        // or the index [1] throws.
        string[] timeWithoutSeconds = time.Split(':');
        int hh;
        int.TryParse(timeWithoutSeconds[0], out hh);
        int mm; int.TryParse(timeWithoutSeconds[1], out mm);

        //15:33 = 15 x 60 + 33 = 900 + 33 = 933;
        int num_time = (hh * 60) + mm;
        // The key is the minute of the day, so the first string seen for a minute fixes the
        // TimeSpan shown for every later value in that minute. The map is never cleared and is
        // shared across reports.
        if (!double_chart_time_axis_data.ContainsKey(num_time))
        {
            // Convert.ToDateTime throws FormatException for a string it cannot read as a time,
            // even when the TryParse calls above accepted it.
            double_chart_time_axis_data.Add(num_time, Convert.ToDateTime(time).TimeOfDay);
        }
        return num_time;
    }

    private void ExportToExcel_Click(object sender, EventArgs e)
    {
        MemoryStream imageStream = new MemoryStream();
        // The chart is rendered at its on-screen size onto the first sheet. The grid table is then
        // exported into the same workbook.
        radChartView.ExportToImage(imageStream, radChartView.Size);
        ExcelFile workbook = new ExcelFile();
        workbook.Worksheets.Add(StringResources.cgt(1080865936)).Pictures.Add(imageStream, ExcelPictureFormat.Png, StringResources.cgt(1080865956), radChartView.Size.Width, radChartView.Size.Height, LengthUnit.Pixel);

        DataTable gridTable;
        GridHelper.ExportToDataTable(radGridView1, out gridTable, true);
        TableHelper.SetSheetName(gridTable, StringResources.cgt(1080876850));
        using (gridTable)
        {
            ExcelExporter.ExportTables(new DataTable[] { gridTable }, ExportFormat.XLSX, string.Format(StringResources.cgt(1080865981), currentlyExpandedChart, radChartView.Title, DateFormatter.FileNameStamp(DateTime.Now)), true, true, workbook);
        }
    }

    private void btnAbout_Click(object sender, EventArgs e)
    {
        using (AboutForm aboutForm = new AboutForm())
        {
            aboutForm.ShowDialog();
        }
    }

    private void OpenFilePath_Click(object sender, EventArgs e)
    {
        // The button is enabled only while a file is loaded, so the label holds the loaded path.
        // Process.Start opens that path with its associated program.
        Process.Start(radLabelElement8.Text);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CallReportForm));
        Telerik.WinControls.UI.CartesianArea cartesianArea1 = new Telerik.WinControls.UI.CartesianArea();
        Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
        this.radRibbonBar1 = new Telerik.WinControls.UI.RadRibbonBar();
        this.ribbonTab1 = new Telerik.WinControls.UI.RibbonTab();
        this.radRibbonBarGroupFile = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.btnFile = new Telerik.WinControls.UI.RadSplitButtonElement();
        this.btnClose = new Telerik.WinControls.UI.RadButtonElement();
        this.radRibbonBarGroupCharts = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.radDropDownButtonChartDrillDown = new Telerik.WinControls.UI.RadSplitButtonElement();
        this.radDropDownButtonChartBar = new Telerik.WinControls.UI.RadSplitButtonElement();
        this.radDropDownButtonChartPie = new Telerik.WinControls.UI.RadSplitButtonElement();
        this.radDropDownButtonChartDonut = new Telerik.WinControls.UI.RadSplitButtonElement();
        this.radDropDownButtonChartLine = new Telerik.WinControls.UI.RadSplitButtonElement();
        this.radDropDownButtonChartSpline = new Telerik.WinControls.UI.RadSplitButtonElement();
        this.radRibbonBarGroupExport = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.btnExport = new Telerik.WinControls.UI.RadButtonElement();
        this.radRibbonBarGroupAbout = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.btnAbout = new Telerik.WinControls.UI.RadButtonElement();
        this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
        this.btnOpenNumberDetails = new Telerik.WinControls.UI.RadButtonElement();
        this.radLabelElement8 = new Telerik.WinControls.UI.RadLabelElement();
        this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
        this.lblFileCountCaption = new Telerik.WinControls.UI.RadLabelElement();
        this.lblFileCount = new Telerik.WinControls.UI.RadLabelElement();
        this.commandBarSeparator2 = new Telerik.WinControls.UI.CommandBarSeparator();
        this.lblRowCountCaption = new Telerik.WinControls.UI.RadLabelElement();
        this.lblRowCount = new Telerik.WinControls.UI.RadLabelElement();
        this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
        this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
        this.radSplitContainer2 = new Telerik.WinControls.UI.RadSplitContainer();
        this.splitPanel3 = new Telerik.WinControls.UI.SplitPanel();
        this.radListControl1 = new Telerik.WinControls.UI.RadListControl();
        this.splitPanel4 = new Telerik.WinControls.UI.SplitPanel();
        this.radChartView = new Telerik.WinControls.UI.RadChartView();
        this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
        this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
        this.panel1 = new System.Windows.Forms.Panel();
        this.radSplitButtonElement1 = new Telerik.WinControls.UI.RadSplitButtonElement();
        ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
        this.radSplitContainer1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
        this.splitPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer2)).BeginInit();
        this.radSplitContainer2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).BeginInit();
        this.splitPanel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.radListControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel4)).BeginInit();
        this.splitPanel4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.radChartView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
        this.splitPanel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        //
        // radRibbonBar1
        //
        this.radRibbonBar1.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] {
            this.ribbonTab1});
        this.radRibbonBar1.Location = new System.Drawing.Point(0, 0);
        this.radRibbonBar1.Name = StringResources.cgt(1080865991);
        this.radRibbonBar1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
        this.radRibbonBar1.Size = new System.Drawing.Size(1016, 176);
        this.radRibbonBar1.StartButtonImage = null;
        this.radRibbonBar1.TabIndex = 0;
        this.radRibbonBar1.Text = StringResources.cgt(1080865194);
        //
        // ribbonTab1
        //
        this.ribbonTab1.IsSelected = true;
        this.ribbonTab1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroupFile,
            this.radRibbonBarGroupCharts,
            this.radRibbonBarGroupExport,
            this.radRibbonBarGroupAbout});
        this.ribbonTab1.Name = StringResources.cgt(1080866003);
        this.ribbonTab1.Text = StringResources.cgt(1080866016);
        this.ribbonTab1.UseMnemonic = false;
        //
        // radRibbonBarGroupFile
        //
        this.radRibbonBarGroupFile.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.btnFile,
            this.btnClose});
        this.radRibbonBarGroupFile.Name = StringResources.cgt(1080866039);
        this.radRibbonBarGroupFile.Text = StringResources.cgt(1080865819);
        //
        // btnFile
        //
        this.btnFile.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
        this.btnFile.DefaultItem = null;
        this.btnFile.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
        this.btnFile.ExpandArrowButton = false;
        this.btnFile.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.cgt(1080865838))));
        this.btnFile.Name = StringResources.cgt(1080865846);
        this.btnFile.Text = StringResources.cgt(1080865860);
        this.btnFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        //
        // btnClose
        //
        this.btnClose.Enabled = false;
        this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.cgt(1080865883))));
        this.btnClose.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.btnClose.Name = StringResources.cgt(1080865888);
        this.btnClose.Text = StringResources.cgt(1080866191);
        this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnClose.Click += new System.EventHandler(this.CloseReports_Click);
        //
        // radRibbonBarGroupCharts
        //
        this.radRibbonBarGroupCharts.Enabled = false;
        this.radRibbonBarGroupCharts.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownButtonChartDrillDown,
            this.radDropDownButtonChartDrillDown,
            this.radDropDownButtonChartBar,
            this.radDropDownButtonChartPie,
            this.radDropDownButtonChartDonut,
            this.radDropDownButtonChartLine,
            this.radDropDownButtonChartSpline});
        this.radRibbonBarGroupCharts.Name = StringResources.cgt(1080866179);
        this.radRibbonBarGroupCharts.Text = StringResources.cgt(1080865936);
        //
        // radDropDownButtonChartDrillDown
        //
        this.radDropDownButtonChartDrillDown.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
        this.radDropDownButtonChartDrillDown.DefaultItem = null;
        this.radDropDownButtonChartDrillDown.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
        this.radDropDownButtonChartDrillDown.ExpandArrowButton = false;
        this.radDropDownButtonChartDrillDown.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.cgt(1080866212))));
        this.radDropDownButtonChartDrillDown.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radDropDownButtonChartDrillDown.Name = StringResources.cgt(1080866253);
        this.radDropDownButtonChartDrillDown.Text = StringResources.cgt(1080865340);
        this.radDropDownButtonChartDrillDown.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radDropDownButtonChartDrillDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.radDropDownButtonChartDrillDown.UseCompatibleTextRendering = false;
        //
        // radDropDownButtonChartBar
        //
        this.radDropDownButtonChartBar.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
        this.radDropDownButtonChartBar.DefaultItem = null;
        this.radDropDownButtonChartBar.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
        this.radDropDownButtonChartBar.ExpandArrowButton = false;
        this.radDropDownButtonChartBar.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.cgt(1080866264))));
        this.radDropDownButtonChartBar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radDropDownButtonChartBar.Name = StringResources.cgt(1080866272);
        this.radDropDownButtonChartBar.Text = StringResources.cgt(1080866062);
        this.radDropDownButtonChartBar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        //
        // radDropDownButtonChartPie
        //
        this.radDropDownButtonChartPie.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
        this.radDropDownButtonChartPie.DefaultItem = null;
        this.radDropDownButtonChartPie.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
        this.radDropDownButtonChartPie.ExpandArrowButton = false;
        this.radDropDownButtonChartPie.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.cgt(1080866078))));
        this.radDropDownButtonChartPie.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radDropDownButtonChartPie.Name = StringResources.cgt(1080866086);
        this.radDropDownButtonChartPie.Text = StringResources.cgt(1080866100);
        this.radDropDownButtonChartPie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        //
        // radDropDownButtonChartDonut
        //
        this.radDropDownButtonChartDonut.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
        this.radDropDownButtonChartDonut.DefaultItem = null;
        this.radDropDownButtonChartDonut.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
        this.radDropDownButtonChartDonut.ExpandArrowButton = false;
        this.radDropDownButtonChartDonut.FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
        this.radDropDownButtonChartDonut.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.cgt(1080866116))));
        this.radDropDownButtonChartDonut.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radDropDownButtonChartDonut.Name = StringResources.cgt(1080866154);
        this.radDropDownButtonChartDonut.Text = StringResources.cgt(1080866166);
        this.radDropDownButtonChartDonut.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radDropDownButtonChartDonut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        //
        // radDropDownButtonChartLine
        //
        this.radDropDownButtonChartLine.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
        this.radDropDownButtonChartLine.DefaultItem = null;
        this.radDropDownButtonChartLine.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
        this.radDropDownButtonChartLine.ExpandArrowButton = false;
        this.radDropDownButtonChartLine.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.cgt(1080866436))));
        this.radDropDownButtonChartLine.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radDropDownButtonChartLine.Name = StringResources.cgt(1080866477);
        this.radDropDownButtonChartLine.Text = StringResources.cgt(1080866488);
        this.radDropDownButtonChartLine.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.radDropDownButtonChartLine.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        //
        // radDropDownButtonChartSpline
        //
        this.radDropDownButtonChartSpline.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
        this.radDropDownButtonChartSpline.DefaultItem = null;
        this.radDropDownButtonChartSpline.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
        this.radDropDownButtonChartSpline.ExpandArrowButton = false;
        this.radDropDownButtonChartSpline.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.cgt(1080866505))));
        this.radDropDownButtonChartSpline.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radDropDownButtonChartSpline.Name = StringResources.cgt(1080866540);
        this.radDropDownButtonChartSpline.Text = StringResources.cgt(1080866553);
        this.radDropDownButtonChartSpline.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        //
        // radRibbonBarGroupExport
        //
        this.radRibbonBarGroupExport.Enabled = false;
        this.radRibbonBarGroupExport.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.btnExport});
        this.radRibbonBarGroupExport.Name = StringResources.cgt(1080866308);
        this.radRibbonBarGroupExport.Text = StringResources.cgt(1080869291);
        //
        // btnExport
        //
        this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.cgt(1080866342))));
        this.btnExport.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.btnExport.Name = StringResources.cgt(1080877002);
        this.btnExport.Text = string.Empty;
        this.btnExport.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnExport.Click += new System.EventHandler(this.ExportToExcel_Click);
        //
        // radRibbonBarGroupAbout
        //
        this.radRibbonBarGroupAbout.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.btnAbout});
        this.radRibbonBarGroupAbout.Name = StringResources.cgt(1080866352);
        this.radRibbonBarGroupAbout.Text = StringResources.cgt(1080872294);
        //
        // btnAbout
        //
        this.btnAbout.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.cgt(1080866389))));
        this.btnAbout.Name = StringResources.cgt(1080866430);
        this.btnAbout.Text = string.Empty;
        this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
        //
        // radStatusStrip1
        //
        this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.btnOpenNumberDetails,
            this.radLabelElement8,
            this.commandBarSeparator1,
            this.lblFileCountCaption,
            this.lblFileCount,
            this.commandBarSeparator2,
            this.lblRowCountCaption,
            this.lblRowCount});
        this.radStatusStrip1.Location = new System.Drawing.Point(0, 737);
        this.radStatusStrip1.Name = StringResources.cgt(1080866417);
        this.radStatusStrip1.Size = new System.Drawing.Size(1016, 26);
        this.radStatusStrip1.SizingGrip = false;
        this.radStatusStrip1.TabIndex = 1;
        //
        // btnOpenNumberDetails
        //
        this.btnOpenNumberDetails.Enabled = false;
        this.btnOpenNumberDetails.Name = StringResources.cgt(1080866715);
        this.radStatusStrip1.SetSpring(this.btnOpenNumberDetails, false);
        this.btnOpenNumberDetails.Text = StringResources.cgt(1080865860);
        //
        // radLabelElement8
        //
        this.radLabelElement8.Name = StringResources.cgt(1080869369);
        this.radStatusStrip1.SetSpring(this.radLabelElement8, false);
        this.radLabelElement8.Text = string.Empty;
        this.radLabelElement8.TextWrap = true;
        //
        // commandBarSeparator1
        //
        this.commandBarSeparator1.Name = StringResources.cgt(1080866723);
        this.radStatusStrip1.SetSpring(this.commandBarSeparator1, false);
        this.commandBarSeparator1.VisibleInOverflowMenu = false;
        //
        // lblFileCountCaption
        //
        this.lblFileCountCaption.Name = StringResources.cgt(1080866758);
        this.radStatusStrip1.SetSpring(this.lblFileCountCaption, false);
        this.lblFileCountCaption.Text = StringResources.cgt(1080866769);
        this.lblFileCountCaption.TextWrap = true;
        //
        // lblFileCount
        //
        this.lblFileCount.Name = StringResources.cgt(1080866787);
        this.radStatusStrip1.SetSpring(this.lblFileCount, false);
        this.lblFileCount.Text = string.Empty;
        this.lblFileCount.TextWrap = true;
        //
        // commandBarSeparator2
        //
        this.commandBarSeparator2.Name = StringResources.cgt(1080866803);
        this.radStatusStrip1.SetSpring(this.commandBarSeparator2, false);
        this.commandBarSeparator2.VisibleInOverflowMenu = false;
        //
        // lblRowCountCaption
        //
        this.lblRowCountCaption.Name = StringResources.cgt(1080866582);
        this.radStatusStrip1.SetSpring(this.lblRowCountCaption, false);
        this.lblRowCountCaption.Text = StringResources.cgt(1080866593);
        this.lblRowCountCaption.TextWrap = true;
        //
        // lblRowCount
        //
        this.lblRowCount.Name = StringResources.cgt(1080869790);
        this.radStatusStrip1.SetSpring(this.lblRowCount, false);
        this.lblRowCount.Text = string.Empty;
        this.lblRowCount.TextWrap = true;
        //
        // radSplitContainer1
        //
        this.radSplitContainer1.Controls.Add(this.splitPanel1);
        this.radSplitContainer1.Controls.Add(this.splitPanel2);
        this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
        this.radSplitContainer1.Name = StringResources.cgt(1080876085);
        this.radSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.radSplitContainer1.Size = new System.Drawing.Size(1016, 561);
        this.radSplitContainer1.TabIndex = 0;
        this.radSplitContainer1.TabStop = false;
        //
        // splitPanel1
        //
        this.splitPanel1.Controls.Add(this.radSplitContainer2);
        this.splitPanel1.Location = new System.Drawing.Point(0, 0);
        this.splitPanel1.Name = StringResources.cgt(1080876122);
        this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.splitPanel1.Size = new System.Drawing.Size(1016, 472);
        this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.3042204F, 0.3473968F);
        this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(-259, 142);
        this.splitPanel1.TabIndex = 0;
        this.splitPanel1.TabStop = false;
        this.splitPanel1.Text = StringResources.cgt(1080876122);
        //
        // radSplitContainer2
        //
        this.radSplitContainer2.Controls.Add(this.splitPanel3);
        this.radSplitContainer2.Controls.Add(this.splitPanel4);
        this.radSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radSplitContainer2.Location = new System.Drawing.Point(0, 0);
        this.radSplitContainer2.Name = StringResources.cgt(1080866608);
        this.radSplitContainer2.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.radSplitContainer2.Size = new System.Drawing.Size(1016, 472);
        this.radSplitContainer2.TabIndex = 0;
        this.radSplitContainer2.TabStop = false;
        //
        // splitPanel3
        //
        this.splitPanel3.Controls.Add(this.radListControl1);
        this.splitPanel3.Location = new System.Drawing.Point(0, 0);
        this.splitPanel3.Name = StringResources.cgt(1080866649);
        this.splitPanel3.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.splitPanel3.Size = new System.Drawing.Size(90, 472);
        this.splitPanel3.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.4110672F, 0F);
        this.splitPanel3.SizeInfo.SplitterCorrection = new System.Drawing.Size(-367, 0);
        this.splitPanel3.TabIndex = 0;
        this.splitPanel3.TabStop = false;
        this.splitPanel3.Text = StringResources.cgt(1080866649);
        //
        // radListControl1
        //
        this.radListControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radListControl1.Location = new System.Drawing.Point(0, 0);
        this.radListControl1.Name = StringResources.cgt(1080866663);
        this.radListControl1.Size = new System.Drawing.Size(90, 472);
        this.radListControl1.TabIndex = 0;
        this.radListControl1.SelectedItemsChanged += new Telerik.WinControls.Data.NotifyCollectionChangedEventHandler(this.radListControl1_SelectedItemsChanged);
        //
        // splitPanel4
        //
        this.splitPanel4.Controls.Add(this.radChartView);
        this.splitPanel4.Location = new System.Drawing.Point(94, 0);
        this.splitPanel4.Name = StringResources.cgt(1080866676);
        this.splitPanel4.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.splitPanel4.Size = new System.Drawing.Size(922, 472);
        this.splitPanel4.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.4110672F, 0F);
        this.splitPanel4.SizeInfo.SplitterCorrection = new System.Drawing.Size(367, 0);
        this.splitPanel4.TabIndex = 1;
        this.splitPanel4.TabStop = false;
        this.splitPanel4.Text = StringResources.cgt(1080866676);
        //
        // radChartView
        //
        this.radChartView.AreaDesign = cartesianArea1;
        this.radChartView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radChartView.Location = new System.Drawing.Point(0, 0);
        this.radChartView.Name = StringResources.cgt(1080866946);
        this.radChartView.ShowGrid = false;
        this.radChartView.Size = new System.Drawing.Size(922, 472);
        this.radChartView.TabIndex = 0;
        //
        // splitPanel2
        //
        this.splitPanel2.Controls.Add(this.radGridView1);
        this.splitPanel2.Location = new System.Drawing.Point(0, 476);
        this.splitPanel2.Name = StringResources.cgt(1080876151);
        this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.splitPanel2.Size = new System.Drawing.Size(1016, 85);
        this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.3042204F, -0.3473968F);
        this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(259, -142);
        this.splitPanel2.TabIndex = 1;
        this.splitPanel2.TabStop = false;
        this.splitPanel2.Text = StringResources.cgt(1080876151);
        //
        // radGridView1
        //
        this.radGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radGridView1.Location = new System.Drawing.Point(0, 0);
        this.radGridView1.MasterTemplate.ViewDefinition = tableViewDefinition1;
        this.radGridView1.Name = StringResources.cgt(1080869771);
        this.radGridView1.Size = new System.Drawing.Size(1016, 85);
        this.radGridView1.TabIndex = 0;
        this.radGridView1.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.radGridView1_FilterChanged);
        //
        // panel1
        //
        this.panel1.Controls.Add(this.radSplitContainer1);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 176);
        this.panel1.Name = StringResources.cgt(1080866966);
        this.panel1.Size = new System.Drawing.Size(1016, 561);
        this.panel1.TabIndex = 2;
        //
        // radSplitButtonElement1
        //
        this.radSplitButtonElement1.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
        this.radSplitButtonElement1.DefaultItem = null;
        this.radSplitButtonElement1.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
        this.radSplitButtonElement1.Enabled = false;
        this.radSplitButtonElement1.ExpandArrowButton = false;
        this.radSplitButtonElement1.Name = StringResources.cgt(1080866987);
        this.radSplitButtonElement1.Text = StringResources.cgt(1080867000);
        this.radSplitButtonElement1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        this.radSplitButtonElement1.UseCompatibleTextRendering = false;
        //
        // CallReportForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1016, 763);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.radStatusStrip1);
        this.Controls.Add(this.radRibbonBar1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.cgt(1080867019))));
        this.Name = StringResources.cgt(1080867032);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringResources.cgt(1080865194);
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Load += new System.EventHandler(this.CallReportForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
        this.radSplitContainer1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
        this.splitPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer2)).EndInit();
        this.radSplitContainer2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).EndInit();
        this.splitPanel3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.radListControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel4)).EndInit();
        this.splitPanel4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.radChartView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
        this.splitPanel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
        this.panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private sealed partial class ColumnCursor
    {
        public int columnIndex;

        internal int GetRowValue(GridViewRowInfo row)
        {
            return (int)row.Cells[columnIndex].Value;
        }
    }

    private sealed partial class DelegateCache
    {
        public static readonly DelegateCache Shared = new DelegateCache();

        /// <summary>year*100+month of the row's call time, its first DateTime cell.</summary>
        internal int GetMonthKey(GridViewRowInfo row)
        {
            DateTime time = CallTime(row);
            return time.Year * 100 + time.Month;
        }

        internal int GetDayKey(GridViewRowInfo row)
        {
            return CallTime(row).Day;
        }

        /// <summary>The callee, the row's second cell.</summary>
        internal string GetLabel(GridViewRowInfo row)
        {
            return Convert.ToString(row.Cells[1].Value);
        }

        private static DateTime CallTime(GridViewRowInfo row)
        {
            for (int i = 0; ; i++)
            {
                if (row.Cells[i].Value is DateTime)
                {
                    return (DateTime)row.Cells[i].Value;
                }
            }
        }
    }

    private sealed partial class CircleGroupState
    {
        public int columnIndex;

        /// <summary>The circle code, the text of cell columnIndex.</summary>
        internal string GetCircleKey(GridViewRowInfo row)
        {
            return GetCellText(row);
        }

        internal string GetCellText(GridViewRowInfo row)
        {
            return Convert.ToString(row.Cells[columnIndex].Value);
        }
    }
}
