using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using Telerik.Charting;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs, run on the main window. The licence check refuses, so each window is set up by what
/// its Load runs after the check; opening stops at the hidden path separator, so the reports are
/// loaded by what LoadReportFile runs after it, on a report made here.
/// </summary>
public sealed class JobTests : IDisposable
{
	internal static readonly object[][] Calls =
	{
		new object[] { "900", "111", new DateTime(2025, 1, 3, 14, 5, 0), "00:01:30", "L1", "Voice", "I1", "IN-DL" },
		new object[] { "111", "900", new DateTime(2025, 1, 3, 9, 10, 0), "00:02:00", "L2", "Voice", "I2", "IN-MH" },
		new object[] { "900", "222", new DateTime(2025, 1, 20, 22, 0, 0), "00:00:10", "L1", "SMS", "I1", "IN-DL" },
		new object[] { "900", "333", new DateTime(2025, 3, 5, 7, 30, 0), "00:10:00", "L3", "Voice", "I1", "IN-KA" },
		new object[] { "333", "900", new DateTime(2025, 3, 5, 18, 45, 0), "00:03:00", "L1", "Voice", "I3", "IN-KA" },
		new object[] { "900", "111", new DateTime(2025, 3, 31, 23, 59, 0), "00:00:45", "L2", "Voice", "I1", "IN-DL" },
	};

	readonly string folder = Path.Combine(Path.GetTempPath(), "014-" + Guid.NewGuid().ToString("N"));
	readonly CallReportForm form;

	public JobTests()
	{
		Directory.CreateDirectory(folder);
		form = Open(Path.Combine(folder, "recent.cfg"));
	}

	public void Dispose()
	{
		foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
			f.Dispose();
		Directory.Delete(folder, true);
	}

	/// <summary>The main window as its Load leaves it after the licence check (CallReportForm.cs:109-157).</summary>
	internal static CallReportForm Open(string recentFiles)
	{
		var form = new CallReportForm();
		form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "CallReportForm_Load");
		form.Show();
		RibbonBarExtensions.ApplyCompactLayout(form.RibbonBar);
		DialogHelper.SetCaption("1080865194");
		DialogHelper.ClearOwner();
		DialogHelper.SetOwner(form);
		GridHelper.ApplyGridOptions(Ui.Field<RadGridView>(form, "radGridView1"), new GridOptions { djn = false });
		new ActionBinder(form, Ui.Field<RadSplitButtonElement>(form, "btnFile"), recentFiles, "xlsx", 10).AddSelectedHandler((s, e) => Ui.Call(form, "mFileFound", s, e));
		Ui.Field<RadButtonElement>(form, "btnOpenNumberDetails").Click += (s, e) => Ui.Call(form, "OpenFilePath_Click", s, e);
		Ui.Call(form, "InitializeAutoFromChartButtons");
		var chart = Ui.Field<RadChartView>(form, "radChartView");
		chart.Views.AddNew();
		chart.Views.AddNew();
		chart.ShowTitle = true;
		chart.Drill += (s, e) => Ui.Call(form, "RadChartView_Drill", s, e);
		chart.LabelFormatting += (s, e) => Ui.Call(form, "RadChartView1_LabelFormatting", s, e);
		Ui.Field<ChartTooltipController>(form, "cacheTooltipController").DataPointTooltipTextNeeded += (s, e) => Ui.Call(form, "Tooltip_TextNeeded", s, e);
		Application.DoEvents();
		return form;
	}

	/// <summary>An entry workbook: the call table on a sheet named by its kind, the numbers' names and types on a second sheet.</summary>
	internal static string WriteEntry(string folder, string name, string kind, object[][] rows)
	{
		var book = new ExcelFile();
		ExcelWorksheet sheet = book.Worksheets.Add(kind);
		string[] header = { "Caller", "Callee", "Start Time", "Duration", "Location", "Call Type", "IMEI", "Circle" };
		for (int c = 0; c < header.Length; c++)
			sheet.Cells[0, c].Value = header[c];
		for (int r = 0; r < rows.Length; r++)
			for (int c = 0; c < header.Length; c++)
				sheet.Cells[r + 1, c].Value = rows[r][c];
		ExcelWorksheet names = book.Worksheets.Add("Names");
		object[][] numbers = { new object[] { "900", "Self", 0 }, new object[] { "111", "Ann", 0 }, new object[] { "222", "Bob", 1 }, new object[] { "333", "Cid", 0 } };
		for (int r = 0; r < numbers.Length; r++)
			for (int c = 0; c < 3; c++)
				names.Cells[r, c].Value = numbers[r][c];
		string path = Path.Combine(folder, name);
		book.Save(path);
		return path;
	}

	internal static string WriteReport(string folder, params string[] entries)
	{
		var book = new ExcelFile();
		ExcelWorksheet sheet = book.Worksheets.Add("Report");
		for (int r = 0; r < entries.Length; r++)
			sheet.Cells[r, 0].Value = entries[r];
		string path = Path.Combine(folder, "report.xlsx");
		book.Save(path);
		return path;
	}

	/// <summary>What LoadReportFile does past the path separator (CallReportForm.cs:189-218), for one entry path.</summary>
	void Load(string path)
	{
		ReportEntryInfo info;
		ReportSource source;
		Assert.True(ReportSource.TryReadInfo(path, out info));
		Assert.Equal(7, info.Kind);
		Assert.True(ReportSource.TryLoad(path, out source, (LoadFlags)511, false, ReadMode.dmj));
		var list = Ui.Field<RadListControl>(form, "radListControl1");
		list.Items.Add(new RadListDataItem(source.DisplayName, source));
		list.SelectedItem = list.Items[0];
		Ui.Call(form, "SetLoadedState", true);
		Ui.Field<RadLabelElement>(form, "radLabelElement8").Text = path;
	}

	void LoadCalls() => Load(WriteEntry(folder, "calls.xlsx", "7", Calls));

	RadChartView Chart => Ui.Field<RadChartView>(form, "radChartView");
	RadGridView Grid => Ui.Field<RadGridView>(form, "radGridView1");
	static DataPoint[] Points(ChartSeries series) => series.DataPoints.ToArray();
	static object[] Categories(ChartSeries series) => series.DataPoints.Cast<CategoricalDataPoint>().Select(p => p.Category).ToArray();
	static double[] Values(ChartSeries series) => series.DataPoints.Select(p => p is PieDataPoint pie ? pie.Value.Value : ((CategoricalDataPoint)p).Value.Value).ToArray();

	void ClickItem(string button, int index) => ((RadMenuItem)Ui.Field<RadSplitButtonElement>(form, button).Items[index]).PerformClick();

	[Fact]
	public void StartClosesTheWindowAtTheRefusedLicenceCheck()
	{
		var main = new CallReportForm();
		// Mono throws when a window closes itself while it loads; Program.Main ends there.
		Assert.Throws<ObjectDisposedException>(() => main.Show());
		Assert.True(main.IsDisposed);
		Assert.Null(Ui.Field<RadMenuItem>(main, "mclckedButton"));
	}

	[Fact]
	public void OpenStopsAtTheHiddenPathSeparator()
	{
		string report = WriteReport(folder, "calls.xlsx");
		WriteEntry(folder, "calls.xlsx", "7", Calls);
		string warning = null;
		Ui.Answer(Ui.FileDialog(report), Ui.MessageBox(DialogResult.OK, t => warning = t));
		Ui.Field<RadSplitButtonElement>(form, "btnFile").PerformClick();
		// CallReportForm.cs:187 joins folder and name with the digits, so no entry is found.
		Assert.Equal("1080865027", warning);
		Assert.Empty(Ui.Field<RadListControl>(form, "radListControl1").Items);
		Assert.Equal(report, Ui.Field<RadSplitButtonElement>(form, "btnFile").Items[0].Text);
	}

	[Fact]
	public void SelectingAReportBindsItsCallsAndDrawsTheDrillDownChart()
	{
		LoadCalls();
		Assert.Equal(6, Grid.ChildRows.Count);
		Assert.Equal(new object[] { "10-20 2025", "20-30 2025", "30-40 2025" }, Categories(Chart.Series[0]));
		Assert.Equal(new double[] { 3, 0, 3 }, Values(Chart.Series[0]));
		Assert.True(Ui.Field<RadRibbonBarGroup>(form, "radRibbonBarGroupCharts").Enabled);
	}

	[Fact]
	public void AFilterRedrawsTheChartAndOneThatHidesEveryRowIsRemoved()
	{
		LoadCalls();
		Grid.FilterDescriptors.Add(new FilterDescriptor("Call Type", FilterOperator.IsEqualTo, "SMS"));
		Assert.Equal(new double[] { 1 }, Values(Chart.Series[0]));
		string warning = null;
		Ui.Answer(Ui.MessageBox(DialogResult.OK, t => warning = t));
		Grid.FilterDescriptors.Add(new FilterDescriptor("Caller", FilterOperator.IsEqualTo, "nobody"));
		Assert.Equal("1080865128", warning);
		Assert.Empty(Grid.FilterDescriptors);
		Assert.Equal(6, Grid.ChildRows.Count);
	}

	[Fact]
	public void CallsDrillDownGoesFromMonthsToDaysToCallees()
	{
		LoadCalls();
		Ui.Call(Chart, "DrillDown", Chart.Series[0].DataPoints[0]);
		Assert.Equal("10-20 2025", Chart.View.ViewName);
		Assert.Equal(31, Chart.Series[0].DataPoints.Count);
		Assert.Equal(2, Values(Chart.Series[0])[2]);
		Ui.Call(Chart, "DrillDown", Chart.Series[0].DataPoints[2]);
		Assert.Equal(new object[] { "111", "900" }, Categories(Chart.Series[0]));
		Chart.DrillToTop();
		Assert.Equal(3, Chart.Series[0].DataPoints.Count);
	}

	[Fact]
	public void HourWiseDrillDownStopsAtTheHiddenHourColumnNames()
	{
		LoadCalls();
		// CallReportForm.cs:992 names all 24 hour columns by one hidden format, so :1052 adds a
		// second column of the same name.
		Assert.Throws<DuplicateNameException>(() => ClickItem("radDropDownButtonChartDrillDown", 1));
	}

	[Fact]
	public void BarLineAndAreaChartsShowTheSummaryTables()
	{
		LoadCalls();
		ClickItem("radDropDownButtonChartBar", 0);
		Assert.IsType<BarSeries>(Chart.Series[0]);
		Assert.Equal(new object[] { "111", "333", "222" }, Categories(Chart.Series[0]));
		Assert.Equal(new double[] { 3, 2, 1 }, Values(Chart.Series[0]));
		Assert.Equal("Bar-1080885133", Chart.Title);
		ClickItem("radDropDownButtonChartBar", 1);
		Assert.Equal(new object[] { "L1", "L2", "L3" }, Categories(Chart.Series[0]));
		ClickItem("radDropDownButtonChartLine", 2);
		Assert.IsType<LineSeries>(Chart.Series[0]);
		Assert.Equal(new object[] { "333", "111", "222" }, Categories(Chart.Series[0]));
		Assert.Equal(new double[] { 13, 4, 0 }, Values(Chart.Series[0]));
		ClickItem("radDropDownButtonChartSpline", 3);
		Assert.IsType<AreaSeries>(Chart.Series[0]);
		Assert.Equal(new object[] { "I1", "I2", "I3" }, Categories(Chart.Series[0]));
		Assert.Equal("Self", Ui.Field<Dictionary<string, string>>(form, "imeiNames")["I1"]);
	}

	[Fact]
	public void PieAndDonutChartsShowOneSlicePerGroup()
	{
		LoadCalls();
		var expected = new Dictionary<int, (string[] legends, double[] values)>
		{
			{ 0, (new[] { "Voice", "SMS" }, new double[] { 5, 1 }) },
			{ 1, (new[] { "IN-DL\n", "IN-KA\n" }, new double[] { 2, 1 }) },
			{ 2, (new[] { "Voice", "1" }, new double[] { 3, 1 }) },
			{ 3, (new[] { "111", "333" }, new double[] { 3, 2 }) },
			{ 4, (new[] { "L2", "L3" }, new double[] { 2, 1 }) },
			{ 5, (new[] { "333", "111", "222" }, new double[] { 13, 4, 0 }) },
		};
		foreach (var item in expected)
		{
			ClickItem("radDropDownButtonChartPie", item.Key);
			Assert.Equal(ChartAreaType.Pie, Chart.AreaType);
			Assert.IsType<PieSeries>(Chart.Series[0]);
			Assert.Equal(item.Value.legends, Chart.Series[0].DataPoints.Cast<PieDataPoint>().Select(p => p.LegendTitle));
			Assert.Equal(item.Value.values, Values(Chart.Series[0]));
			Chart.ExportToImage(new MemoryStream(), Chart.Size);
		}
		ClickItem("radDropDownButtonChartDonut", 1);
		Assert.IsType<DonutSeries>(Chart.Series[0]);
		Assert.Equal("Donut-1080865383", Chart.Title);
	}

	[Fact]
	public void ExportWritesTheChartPictureAndTheVisibleRowsToOneWorkbook()
	{
		LoadCalls();
		ClickItem("radDropDownButtonChartBar", 0);
		string path = Path.Combine(folder, "export.xlsx");
		string question = null;
		Ui.Answer(Ui.FileDialog(path), Ui.MessageBox(DialogResult.Cancel, t => question = t));
		Ui.Field<RadButtonElement>(form, "btnExport").PerformClick();
		Assert.StartsWith("File Export", question);
		using (var package = new OfficeOpenXml.ExcelPackage(new FileInfo(path)))
		{
			Assert.Equal(new[] { "1080865936", "1080876850" }, package.Workbook.Worksheets.Select(s => s.Name));
			Assert.Single(package.Workbook.Worksheets[1].Drawings);
			var rows = package.Workbook.Worksheets[2];
			Assert.Equal("1080885148", rows.Cells[1, 1].Value);
			Assert.Equal(new object[] { "111", "333", "222" }, new[] { rows.Cells[2, 1].Value, rows.Cells[3, 1].Value, rows.Cells[4, 1].Value });
		}
	}

	/// <summary>Under Mono, Process.Start refuses the .xlsx path ("Access denied"): the job stops there.</summary>
	[Fact]
	public void OpenTheLoadedFileHandsItsPathToTheSystem()
	{
		LoadCalls();
		var error = Record.Exception(() => Ui.Field<RadButtonElement>(form, "btnOpenNumberDetails").PerformClick());
		Assert.IsType<System.ComponentModel.Win32Exception>(error);
	}

	[Fact]
	public void AboutShowsTheProgramsVersion()
	{
		string version = null;
		Ui.Answer(Ui.Dialog<AboutForm>(f => { version = f.Controls.OfType<RadLabel>().Last().Text; f.DialogResult = DialogResult.OK; }));
		Ui.Field<RadButtonElement>(form, "btnAbout").PerformClick();
		Assert.Equal(typeof(CallReportForm).Assembly.GetName().Version.ToString(), version);
	}

	[Fact]
	public void CloseReportsEmptiesTheWindow()
	{
		LoadCalls();
		Ui.Field<RadButtonElement>(form, "btnClose").PerformClick();
		Assert.Empty(Ui.Field<RadListControl>(form, "radListControl1").Items);
		Assert.Null(Grid.DataSource);
		Assert.Empty(Chart.Series);
		Assert.False(Ui.Field<RadRibbonBarGroup>(form, "radRibbonBarGroupCharts").Enabled);
		Assert.True(Ui.Field<RadSplitButtonElement>(form, "btnFile").Enabled);
	}
}
