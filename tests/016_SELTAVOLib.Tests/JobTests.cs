using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The jobs, run through the library's classes as the example joins them, on files made here.
/// </summary>
public class JobTests : IDisposable {
	static readonly string Html = PathConfig.GetHtmlDirectory();
	readonly string folder = Path.Combine(Path.GetTempPath(), "016-" + Guid.NewGuid().ToString("N"));

	public JobTests() {
		Directory.CreateDirectory(folder);
		Directory.CreateDirectory(Html);
	}

	public void Dispose() {
		Directory.Delete(folder, true);
		Directory.Delete(Html, true);
	}

	/// <summary>A record file: a SQLite table with the seven export columns and two rows.</summary>
	static string RecordFile(string name) {
		string path = Path.Combine(Html, name + Consts.HtmlFilePostfix);
		using (var connection = new SQLiteConnection("Data Source=" + path)) {
			connection.Open();
			new SQLiteCommand("CREATE TABLE records (ID, DateTime, Phone1, Action, Duration, Phone2, Technology); INSERT INTO records VALUES ('1', '2024-01-01', '+381 11 222', 'call', '10', '333', 'GSM'), ('2', '2024-01-02', '38111222', 'sms', '0', '444', 'GSM');", connection).ExecuteNonQuery();
		}
		SQLiteConnection.ClearAllPools();
		return path;
	}

	[Fact]
	public void PickingARecordFileGivesItsFullPath() {
		RecordFile("a");
		RecordFile("b");
		Ui.Answer(Ui.Dialog<ListPickerDialog>(f => {
			var list = Ui.Field<RadListControl>(f, "lstItems");
			list.SelectedIndex = list.Items.IndexOf(list.Items.First(item => item.Text == "b"));
			Ui.Field<RadButton>(f, "cmdOK").PerformClick();
		}));
		Assert.True(SourceFileLoader.TryPickSourceFile(out string path));
		Assert.Equal(Path.Combine(Html, "b.html"), path);
	}

	[Fact]
	public void LoadingRecordsStopsAtTheHiddenQuery() {
		RecordFile("a");
		RecordFile("b");
		Ui.Answer(Ui.Dialog<ItemSelectionForm>(f => {
			foreach (var item in Ui.Field<RadListView>(f, "itemsListView").Items) item.CheckState = ToggleState.On;
			Ui.Field<RadButton>(f, "okButton").PerformClick();
		}));
		Assert.False(SourceFileLoader.TryLoadRecords(Consts.HeaderPhone1, out List<SourceRecord> records, out int count));
		Assert.Empty(records);
	}

	[Fact]
	public void RecentFoldersMenuKeepsTheChosenFolder() {
		string ini = Path.Combine(folder, "recent.ini");
		using (var form = new Form()) {
			var button = new RadSplitButton();
			form.Controls.Add(button);
			form.Show();
			var menu = new RecentFoldersMenu(form, button.DropDownButtonElement, ini);
			string chosen = null;
			menu.AddFolderChangedHandler((sender, e) => chosen = e.Folder);
			menu.FolderDialog.SelectedPath = folder;
			Ui.Answer(Ui.FolderDialog());
			button.DropDownButtonElement.PerformClick();
			Assert.Equal(folder, chosen);
			form.Close();
		}
		using (var form = new Form()) {
			var button = new RadSplitButton();
			new RecentFoldersMenu(form, button.DropDownButtonElement, ini);
			Assert.Equal(new[] { folder, "", "-291173936" }, button.DropDownButtonElement.Items.Select(item => item.Text));
		}
	}

	[Fact]
	public void TableRulesStopAtTheHiddenNames() {
		WithRules("[Rules]\nHeaders = {Name,City}\nRule = {Combine,Name|City,Place,-}\n", () => {
			DataTable table = Table(new[] { "Name", "City" }, new[] { "Ann", "Oslo" });
			Assert.False(TableRuleApplier.ApplyRules(table));
			Assert.Equal(new[] { "Name", "City" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
			Assert.Equal(new object[] { "Ann", "Oslo" }, table.Rows[0].ItemArray);
		});
	}

	/// <summary>
	/// Runs act on the given rules file; the rules, which load once a process, are read afresh.
	/// </summary>
	internal static void WithRules(string rules, Action act) {
		File.WriteAllText(DataSources.RulesFile, rules);
		typeof(TableRuleApplier).GetField("rulesLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		try {
			act();
		} finally {
			File.Delete(DataSources.RulesFile);
		}
	}

	internal static DataTable Table(string[] columns, params string[][] rows) {
		var table = new DataTable();
		foreach (string column in columns) table.Columns.Add(column);
		foreach (string[] row in rows) table.Rows.Add(row);
		return table;
	}

	[Fact]
	public void DateFiltersStopAtTheHiddenColumnNames() {
		DataTable table = TableFactory.CreateSampleTable();
		table.Rows.Add(1, "a", "b");
		DateFilterBuilder.CreateDateFilters(new DateTime(2024, 1, 1), new DateTime(2024, 1, 2), null, null, false, false, false, out FilterBase date, out FilterBase time);
		Assert.Throws<EvaluateException>(() => table.DefaultView.RowFilter = DateFilterBuilder.BuildFilterExpression(new List<FilterBase> { date, time }));
	}

	[Fact]
	public void CaseGroupsSaveAndLoadBack() {
		string path = Path.Combine(folder, "groups.ini");
		var reports = new List<ReportContext> { new ConstantFlagRule { Name = "one" }, new BoolFlagRule { Name = "two" } };
		var store = new ItemGroupStore();
		var group = new ReportGroup("towers", CaseLib.GroupType.Tower);
		group.Reports.AddRange(reports);
		store.Groups.Add(group);
		store.Save(path);
		var loaded = new ItemGroupStore();
		Assert.True(loaded.Load(path, reports.Take(1).ToList()));
		Assert.Equal("towers", loaded.Groups.Single().Name);
		Assert.Equal(CaseLib.GroupType.Tower, loaded.Groups[0].Type);
		Assert.Equal(new[] { reports[0] }, loaded.Groups[0].Reports);
	}

	[Fact]
	public void ReferenceLookupsStayEmptyAtTheHiddenQuery() {
		Assert.Empty(CodeTable.Entries);
		Assert.Empty(GroupCodeTable.GroupEntries);
		Assert.Empty(IspLookup.Entries);
		Assert.False(CodeValidator.IsKnownCode("2205", 4));
		Assert.False(CodeEntryWithInfo.TryCreate("12345678", out _));
	}

	[Fact]
	public void DayIndexStopsAtTheHiddenColumnNames() {
		DataTable table = TableFactory.CreateSampleTable();
		table.Rows.Add(1, "a", "b");
		var report = new ConstantFlagRule { Table = table, Start = new DateTime(2024, 1, 1, 9, 0, 0), End = new DateTime(2024, 1, 3) };
		Assert.Throws<ArgumentNullException>(() => new DateIndex(report));
	}

	[Fact]
	public void TextExportKeepsLinesWithoutTheHiddenPrefixes() {
		string path = Path.Combine(folder, "export.txt");
		File.WriteAllText(path, "Number;Date\n1;2024\nNumber;Date\n2;2025\n");
		using (var reader = new HeaderSkippingReader(path)) {
			Assert.Equal(new[] { "Number;Date", "1;2024", "Number;Date", "2;2025" }, Lines(reader));
		}
		Assert.False(HeaderSkippingReader.ContainsMarker(path));
	}

	internal static List<string> Lines(TextReader reader) {
		var lines = new List<string>();
		for (string line; (line = reader.ReadLine()) != null;) lines.Add(line);
		return lines;
	}

	[Fact]
	public void ConfirmBoxShowsTheGivenCaptionsOnlyWhileItIsOpen() {
		string[] captions = null;
		Ui.Answer(form => {
			if (form.GetType().Name != "RadMessageBoxForm") return false;
			captions = form.Controls.OfType<Button>().Select(b => b.Text).ToArray();
			form.DialogResult = DialogResult.OK;
			return true;
		});
		Assert.Equal(DialogResult.OK, MessageLocalizationProvider.ShowLocalizedMessage("Save?", "Yes", "No", MessageBoxButtons.OKCancel));
		Assert.Equal(new[] { "Yes", "No" }, captions);
		Assert.Equal("OK", Telerik.WinControls.Localization.LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider.GetLocalizedString(RadMessageStringID.OKButton));
	}

	[Fact]
	public void DropDownPickerAndPanelHelpersSetTheControlsUp() {
		var list = new RadDropDownList();
		list.ApplyStandardStyle(true, false);
		Assert.Equal(LocalizedLabels.PrimaryLabels.Skip(1), list.Items.Select(item => item.Text));
		var other = new RadDropDownList();
		other.ApplyItemsStyle(new[] { "Normal", "Tower" });
		Assert.True(other.Items[0].Enabled);
		Assert.Equal(RadDropDownStyle.DropDownList, other.DropDownStyle);

		var picker = new RadDateTimePicker();
		picker.ConfigureDateDisplay();
		picker.SetDateRange(new DateTime(2020, 1, 1), new DateTime(2024, 6, 30));
		Assert.Equal("-291175388", picker.CustomFormat);
		Assert.Equal(new DateTime(2024, 6, 30), picker.MaxDate);
		Assert.Equal(new DateTime(2024, 6, 30), ((RadDateTimePickerCalendar)picker.DateTimePickerElement.GetCurrentBehavior()).Calendar.FocusedDate);

		var split = new RadSplitContainer { Orientation = Orientation.Horizontal, Size = new Size(200, 300) };
		var panel = new SplitPanel();
		split.Controls.Add(panel);
		split.Controls.Add(new SplitPanel());
		panel.LockMeasuredSize();
		Assert.Equal(panel.SizeInfo.MeasuredLength, panel.SizeInfo.MinimumSize.Height);
		Assert.Equal(panel.SizeInfo.MinimumSize, panel.SizeInfo.MaximumSize);
	}

	[Fact]
	public void MarkerLabelIsDrawnAboveTheMarker() {
		var marker = new GMarkerGoogle(new PointLatLng(44.8, 20.4), GMarkerGoogleType.green) { ToolTipText = "12", LocalPosition = new Point(50, 100) };
		var tip = new MarkerToolTip(marker, "12", "detail") { Foreground = Brushes.Black, Offset = Point.Empty };
		using (var bitmap = new Bitmap(200, 200))
		using (Graphics g = Graphics.FromImage(bitmap)) {
			g.Clear(Color.White);
			tip.OnRender(g);
			Point at = marker.ToolTipPosition;
			bool Drawn(int top, int bottom) => Enumerable.Range(top, bottom - top).Any(y => Enumerable.Range(0, 200).Any(x => bitmap.GetPixel(x, y).R < 128));
			Assert.True(Drawn(at.Y - 20, at.Y));
			Assert.False(Drawn(at.Y + 10, 200));
		}
	}
}
