using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.Charting;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>The rules and error paths the jobs rest on.</summary>
public sealed class RuleTests : IDisposable
{
	readonly string folder = Path.Combine(Path.GetTempPath(), "014r-" + Guid.NewGuid().ToString("N"));

	public RuleTests()
	{
		Directory.CreateDirectory(folder);
	}

	public void Dispose()
	{
		foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
			f.Dispose();
		Directory.Delete(folder, true);
	}

	[Fact]
	public void MissingReportAndEntryFilesAreRefused()
	{
		ReportFile report;
		string warning = null;
		Ui.Answer(Ui.MessageBox(DialogResult.OK, t => warning = t));
		Assert.False(ReportFile.TryLoad(Path.Combine(folder, "missing.xlsx"), out report, true));
		Assert.NotNull(warning);

		ReportEntryInfo info;
		Assert.False(ReportSource.TryReadInfo(Path.Combine(folder, "missing.xlsx"), out info));
		ReportSource source;
		Assert.False(ReportSource.TryLoad(Path.Combine(folder, "missing.xlsx"), out source, (LoadFlags)511, false, ReadMode.dmj));
	}

	[Fact]
	public void TimeScoresAreMinutesOfTheDayAndTheFirstTimeOfAMinuteIsKept()
	{
		var form = new CallReportForm();
		Assert.Equal(933, Ui.Call(form, "GenerateNumberScoreOfTime", "15:33:20"));
		Assert.Equal(933, Ui.Call(form, "GenerateNumberScoreOfTime", "15:33:59"));
		Assert.Equal(new TimeSpan(15, 33, 20), Ui.Field<Dictionary<int, TimeSpan>>(form, "double_chart_time_axis_data")[933]);
		Assert.Throws<IndexOutOfRangeException>(() => Ui.Call(form, "GenerateNumberScoreOfTime", "1533"));
	}

	/// <summary>
	/// Behind the hour-column stop: the hour table built with distinct hour names, then the rest of
	/// the hour-wise drill-down as its handler runs it (CallReportForm.cs:530-534).
	/// </summary>
	[Fact]
	public void HourWiseChartCountsEachCallPerHourAndDrillsIntoOneHour()
	{
		var form = JobTests.Open(Path.Combine(folder, "recent.cfg"));
		ReportSource source;
		ReportSource.TryLoad(JobTests.WriteEntry(folder, "calls.xlsx", "7", JobTests.Calls), out source, (LoadFlags)511, false, ReadMode.dmj);
		var list = Ui.Field<RadListControl>(form, "radListControl1");
		list.Items.Add(new RadListDataItem(source.DisplayName, source));
		list.SelectedItem = list.Items[0];
		var hourRows = Enumerable.Range(0, 24).Select(h => source.Calls.Rows.Cast<DataRow>().Where(r => ((DateTime)r[source.StartColumn]).Hour == h).ToList()).ToArray();
		var table = (DataTable)Ui.Call(form, "BuildHourWiseTable", hourRows, Enumerable.Range(0, 24).Select(h => "h" + h).ToArray(), source);
		// The report's own number has the most calls; its row is taken out as the hour totals.
		Assert.Equal(new[] { "111", "333", "222" }, table.Rows.Cast<DataRow>().Select(r => r[0]));
		Assert.Equal(new object[] { "111", "Ann", "Voice", 3 }, table.Rows[0].ItemArray.Take(4));

		var grid = Ui.Field<RadGridView>(form, "radGridView1");
		Ui.SetField(form, "drillHandler", Delegate.CreateDelegate(typeof(Action<DrillEventArgs>), form, "HourWiseDrilldown"));
		grid.DataSource = table;
		Ui.Call(form, "DisableHourColumnFiltering");
		var chart = Ui.Field<RadChartView>(form, "radChartView");
		Ui.Call(form, "SetChartViewDrillDownGraph", chart.View, Ui.Call(form, "DateBarColumn"), " Date");
		Ui.Call(form, "DrillDownColumnChart");
		ChartSeries hours = chart.Series[0];
		Assert.Equal(new[] { 7, 9, 14, 18, 22, 23 }, hours.DataPoints.Cast<CategoricalDataPoint>().Where(p => p.Value == 1).Select(p => p.Index));
		Assert.Equal((Color.DarkBlue, Color.Yellow, Color.Yellow, Color.DarkBlue), (hours.Children[5].BackColor, hours.Children[6].BackColor, hours.Children[18].BackColor, hours.Children[19].BackColor));
		Assert.False(grid.Columns[3].AllowFiltering);

		Ui.Call(chart, "DrillDown", hours.DataPoints[14]);
		Assert.Equal(new object[] { "111" }, chart.Series[0].DataPoints.Cast<CategoricalDataPoint>().Select(p => p.Category));
		// The hour-wise chart has two levels: a further drill is cancelled.
		Ui.Call(chart, "DrillDown", chart.Series[0].DataPoints[0]);
		Assert.Equal("1080865620", chart.View.ViewName);
	}

	[Fact]
	public void ExportRefusesSeveralTablesOutsideWorkbooksAndReportsAFailedSave()
	{
		var tables = new[] { new DataTable("a"), new DataTable("b") };
		Assert.False(ExcelExporter.ExportTables(tables, ExportFormat.CSV, Path.Combine(folder, "x"), false, false, null));
		var table = new DataTable("calls");
		table.Columns.Add("Start Time", typeof(DateTime));
		table.Rows.Add(new DateTime(2025, 1, 3, 14, 5, 0));
		Assert.True(ExcelExporter.ExportTables(new[] { table }, ExportFormat.CSV, Path.Combine(folder, "calls"), false, false, null));
		Assert.Contains("03-01-2025 14:05:00", File.ReadAllText(Path.Combine(folder, "calls.CSV")));
	}

	[Fact]
	public void RecentFilesAreSavedAtCloseAndAMissingOneIsOfferedForRemoval()
	{
		string config = Path.Combine(folder, "sub", "recent.cfg");
		string book = JobTests.WriteReport(folder, "a.xlsx");
		var form = JobTests.Open(config);
		Ui.Answer(Ui.FileDialog(book), Ui.MessageBox(DialogResult.OK));
		Ui.Field<RadSplitButtonElement>(form, "btnFile").PerformClick();
		form.Close();
		Assert.Contains(book, File.ReadAllText(config));

		File.Delete(book);
		form = JobTests.Open(config);
		var button = Ui.Field<RadSplitButtonElement>(form, "btnFile");
		Ui.Answer(Ui.MessageBox(DialogResult.OK));
		button.Items[0].PerformClick();
		Assert.Empty(button.Items);
	}
}
