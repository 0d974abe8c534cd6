using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using SharpConfig;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The jobs, run from the main window on a data folder made by each test, which is also the
/// working directory (search looks for the source files there).
/// </summary>
public class JobTests : IDisposable {
	const string DateFormat = "HHmmf°ddmmMMMMyyyy";
	readonly string folder = Path.Combine(Path.GetTempPath(), "004-" + Guid.NewGuid().ToString("N"));
	readonly string directory = Environment.CurrentDirectory;
	MainForm form;

	public JobTests() {
		Directory.CreateDirectory(folder);
		Environment.CurrentDirectory = folder;
		AppPaths.DatabasePath = Path.Combine(folder, "Data.db");
		AppPaths.ConfigPath = Path.Combine(folder, "Config.ini");
		SessionData.DataSources.Clear();
	}

	public void Dispose() {
		form?.Dispose();
		Environment.CurrentDirectory = directory;
		Directory.Delete(folder, true);
	}

	void Open() {
		form = new MainForm();
		form.Show();
		Application.DoEvents();
	}

	T Field<T>(string name) => Ui.Field<T>(form, name);
	RadButtonElement Button(string name) => Field<RadButtonElement>(name);

	void SaveTrial(int daysAgo) {
		var config = new Configuration();
		config["CFG"]["D"].StringValue = DateTime.Today.AddDays(-daysAgo).ToString(DateFormat, CultureInfo.InvariantCulture);
		config["CFG"]["G"].BoolValue = false;
		config.SaveToFile(AppPaths.ConfigPath);
	}

	/// <summary>
	/// Puts a number's loader in the list and selects it, as a search that found it does.
	/// </summary>
	void List(params string[] numbers) {
		var list = Field<RadListControl>("numberList");
		foreach (var number in numbers) {
			var source = new DataSource { Name = "Alpha", Columns = new List<ColumnInfo> { new ColumnInfo { Name = "MO" } } };
			list.Items.Add(new RadListDataItem(number, new SqliteRecordLoader(number, new List<DataSource> { source })));
		}
		list.SelectedIndex = 0;
		Field<RadRibbonBarGroup>("exportGroup").Enabled = true;
		var limit = DateTime.Now.AddSeconds(10);
		while (Field<RadGridView>("summaryGrid").DataSource == null && DateTime.Now < limit) {
			System.Threading.Thread.Sleep(10);
			Application.DoEvents();
		}
	}

	[Fact]
	public void StartTrialLoadsTheSourcesAndStartsTodayAndCloseSavesIt() {
		Data.Make(folder);
		Open();
		string entries = null, offer = null;
		Ui.Answer(Ui.Enter<SelectionDialog>("Nguyen Van A\r\n0912345678"), Ui.Enter<ResultDialog>(null, t => entries = t), Ui.MessageBox(DialogResult.Cancel, t => offer = t));
		Button("trialButton").PerformClick();
		Assert.Equal("Nguyen Van A\r\n0912345678", entries);
		Assert.StartsWith("Dùng thử được tối đa 30 ngày với 1 loại tổng đài.", offer);
		var source = Assert.Single(SessionData.DataSources);
		Assert.Equal(new object[] { 1L, "Alpha", 7 }, new object[] { source.Id, source.Name, source.TableNumber });
		Assert.Equal(new[] { "MO:True:False:0", "MT:False:True:1" }, source.Columns.Select(c => $"{c.Name}:{c.IsFrom}:{c.IsTo}:{c.SheetIndex}"));
		Assert.Equal(DateTime.Today, Field<DateTime?>("trialStartDate"));
		Assert.True(Field<RadRibbonBarGroup>("searchGroup").Enabled);

		form.Close();
		var config = Configuration.LoadFromFile(AppPaths.ConfigPath);
		Assert.Equal(DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture), config["CFG"]["D"].StringValue);
		Assert.False(config["CFG"]["G"].BoolValue);
	}

	[Fact]
	public void RegisterRefusesTheKey() {
		Data.Make(folder);
		Open();
		string error = null;
		Ui.Answer(Ui.Enter<ActivationDialog>("ABCD-1234-EFGH"), Ui.MessageBox(DialogResult.OK, t => error = t));
		Button("registerButton").PerformClick();
		Assert.Equal("Mã đăng ký không hợp lệ!", error);
		Assert.False(Field<bool>("isRegistered"));
		Assert.True(Button("registerButton").Enabled);
		Assert.Single(SessionData.DataSources);
	}

	[Theory]
	[InlineData(30, "Đăng ký tất cả phiên bản")]
	[InlineData(31, "Hủy bỏ đăng ký")]
	public void TrialPromptsAtStart(int daysAgo, string prompt) {
		Data.Make(folder);
		SaveTrial(daysAgo);
		string seen = null;
		Ui.Answer(Ui.MessageBox(DialogResult.Cancel, t => seen = t));
		Open();
		Assert.StartsWith(prompt, seen);
		Assert.Equal(DateTime.Today.AddDays(-daysAgo), Field<DateTime?>("trialStartDate"));
	}

	[Fact]
	public void ConfirmingTheExpiryRunsTheTrialAgainFromToday() {
		Data.Make(folder);
		SaveTrial(40);
		Ui.Answer(Ui.MessageBox(DialogResult.OK), Ui.Enter<SelectionDialog>("x"), Ui.Enter<ResultDialog>(null), Ui.MessageBox(DialogResult.Cancel));
		Open();
		Assert.Equal(DateTime.Today, Field<DateTime?>("trialStartDate"));
	}

	[Fact]
	public void WithoutDatabaseSearchStaysOffAndNothingIsSaved() {
		Open();
		Assert.False(Field<RadRibbonBarGroup>("searchGroup").Enabled);
		string error = null;
		Ui.Answer(Ui.Enter<SelectionDialog>("x"), Ui.Enter<ResultDialog>(null), Ui.MessageBox(DialogResult.OK, t => error = t));
		Button("trialButton").PerformClick();
		Assert.Equal("Cú pháp hoặc mẫu tin không hợp lệ!", error);
		Assert.Null(Field<DateTime?>("trialStartDate"));
		form.Close();
		Assert.False(File.Exists(AppPaths.ConfigPath));
	}

	[Fact]
	public void TrialWithoutColumnTablesLoadsNoSource() {
		Data.Make(folder, columnTable: false);
		Open();
		Ui.Answer(Ui.Enter<SelectionDialog>("x"), Ui.Enter<ResultDialog>(null), Ui.MessageBox(DialogResult.OK));
		Button("trialButton").PerformClick();
		Assert.Empty(SessionData.DataSources);
		Assert.False(Field<RadRibbonBarGroup>("searchGroup").Enabled);
	}

	[Fact]
	public void LookUpStopsAtTheHiddenQuery() {
		Data.Make(folder);
		Open();
		Ui.Answer(Ui.Enter<PasteListDialog>("0912345678, abc\r\n+84900000000"));
		// The query is the two hidden strings around the numbers: with their ids in place SQLite
		// refuses it (MainForm.cs:335, run at :352), after the sources were loaded.
		var error = Assert.Throws<SQLiteException>(() => Button("searchButton").PerformClick());
		Assert.Contains("syntax error", error.Message);
		Assert.Single(SessionData.DataSources);
		Assert.Empty(Field<RadListControl>("numberList").Items);
	}

	[Theory]
	[InlineData("abc, 12", true, "Số thuê bao không hợp lệ!")]
	[InlineData("0912345678", false, "Không tìm thấy dữ liệu của  tổng đài!")]
	public void LookUpErrors(string pasted, bool sourceFiles, string message) {
		Data.Make(folder, sourceFiles: sourceFiles);
		Open();
		string error = null;
		Ui.Answer(Ui.Enter<PasteListDialog>(pasted), Ui.MessageBox(DialogResult.OK, t => error = t));
		Button("searchButton").PerformClick();
		Assert.Equal(message, error);
	}

	[Fact]
	public void ShowsTheSelectedNumbersRecords() {
		Data.Make(folder);
		Open();
		List("0912345678");
		var table = (DataTable)Field<RadGridView>("summaryGrid").DataSource;
		Assert.Equal(2, table.Rows.Count);
		Assert.Equal(new object[] { "Alpha", "MO", "0912345678", "0987654321", new DateTime(2024, 3, 1, 10, 0, 0) }, table.Rows[0].ItemArray.Take(5));
		Assert.Equal(2, table.Columns["RangeStart"].ExtendedProperties["DateFormat"]);
		Assert.Equal("0912345678 => phát hiện 1 giao dịch!", Field<RadLabelElement>("statusLabel").Text);
	}

	[Fact]
	public void ExportWritesOneWorkbookPerSelectedNumber() {
		Data.Make(folder);
		Open();
		List("0912345678", "0900000000");
		Field<RadListControl>("numberList").SelectAll();
		string done = null;
		Ui.Answer(Ui.FolderDialog(folder), Ui.MessageBox(DialogResult.No, t => done = t));
		Button("exportButton").PerformClick();
		Assert.StartsWith("Yêu cầu của Quý khách đã được thực hiện thành công!", done);
		var output = Path.Combine(folder, "ResultDirFormat1");
		using (var package = new ExcelPackage(new FileInfo(Path.Combine(output, "0900000000.xlsx")))) {
			var sheet = package.Workbook.Worksheets["Cấu trúc chung"];
			Assert.Equal("Source", sheet.Cells[1, 3].Text);
			Assert.Equal("0912345678", sheet.Cells[2, 4].Text);
			Assert.Equal(2, sheet.Dimension.End.Row);
			Assert.Equal("Cấu trúc chung", package.Workbook.Properties.Title);
		}
		Assert.True(File.Exists(Path.Combine(output, "0912345678.xlsx")));
	}

	[Fact]
	public void AboutShowsTitleAndVersion() {
		Data.Make(folder);
		Open();
		string text = null;
		Ui.Answer(Ui.Enter<AboutDialog>(null, t => text = t));
		Button("aboutButton").PerformClick();
		Assert.Equal("1.4.7TitleVersion" + Application.ProductVersion, text);
	}
}
