using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Belsavia;
using OfficeOpenXml;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of the report-file browser, run on its main window. The start's licence check refuses,
/// so each test begins behind it: the window is shown without its Load handler, and the set-up
/// that follows the check in OnFormLoad is run on it.
/// </summary>
public sealed class JobTests : IDisposable
{
	readonly string folder = Path.Combine(Path.GetTempPath(), "006-" + Guid.NewGuid().ToString("N"));
	readonly WorkbookBrowserForm form;

	public JobTests()
	{
		Directory.CreateDirectory(folder);
		AppPaths.ConfigFile = Path.Combine(folder, "settings.ini");
		// The file dialog starts in the most recent folder.
		File.WriteAllText(AppPaths.ConfigFile, "[" + ResourceStrings.Get(1605905987) + "]\n0=" + folder + "\n");
		form = Open();
	}

	public void Dispose()
	{
		foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
		{
			open.Dispose();
		}
		Directory.Delete(folder, true);
	}

	/// <summary>The window as OnFormLoad leaves it once the licence check has passed.</summary>
	static WorkbookBrowserForm Open()
	{
		var form = new WorkbookBrowserForm();
		form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "OnFormLoad");
		form.Show();
		var strip = (RadPageViewStripElement)Ui.Field<RadPageView>(form, "sheetPageView").ViewElement;
		strip.StripButtons = StripViewButtons.LeftScroll | StripViewButtons.RightScroll | StripViewButtons.ItemList;
		strip.ItemContainer.ButtonsPanel.ItemListButton.Image = IconLibrary.ListIcon();
		strip.ItemContainer.ButtonsPanel.ScrollLeftButton.Image = IconLibrary.ScrollLeftIcon();
		strip.ItemContainer.ButtonsPanel.ScrollRightButton.Image = IconLibrary.ScrollRightIcon();
		Ui.SetField(form, "selectedItems", Ui.Field<RadListControl>(form, "fileList").SelectedItems);
		var selection = new FileSelectionController(form, Ui.Field<RadSplitButtonElement>(form, "addFileButton"), AppPaths.ConfigFile, ResourceStrings.Get(1605905987), 10);
		selection.OnFilesSelected((s, e) => Ui.Call(form, "AddFiles", e.Dialog));
		Ui.SetField(form, "fileSelection", selection);
		var timer = new Timer { Interval = 5 };
		timer.Tick += (s, e) => Ui.Call(form, "OnSelectionTimerTick", s, e);
		Ui.SetField(form, "selectionTimer", timer);
		Ui.Call(form, "BuildSortMenu");
		Ui.Call(form, "LoadSettings");
		form.KeyDown += (s, e) => Ui.Call(form, "OnFormKeyDown", s, e);
		return form;
	}

	/// <summary>A workbook with one sheet per name, each with a header row and the given rows.</summary>
	internal static string Book(string folder, string name, params (string Sheet, object[][] Rows)[] sheets)
	{
		var path = Path.Combine(folder, name);
		using (var package = new ExcelPackage(new FileInfo(path)))
		{
			foreach (var (sheetName, rows) in sheets)
			{
				var sheet = package.Workbook.Worksheets.Add(sheetName);
				for (var r = 0; r < rows.Length; r++)
					for (var c = 0; c < rows[r].Length; c++)
						sheet.Cells[r + 1, c + 1].Value = rows[r][c];
			}
			package.Save();
		}
		return path;
	}

	static object[] Row(params object[] cells) => cells;

	RadListControl List => Ui.Field<RadListControl>(form, "fileList");
	RadPageView Pages => Ui.Field<RadPageView>(form, "sheetPageView");
	string[] Names => List.Items.Select(i => i.Text).ToArray();
	void Click(string button) => Ui.Field<RadButtonElement>(form, button).PerformClick();

	static void Wait(Func<bool> done)
	{
		for (var i = 0; i < 200 && !done(); i++)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(10);
		}
	}

	/// <summary>Three files: a.xlsx (report with a header row, two sheets), b.xlsx (larger, no header), c.txt.</summary>
	void AddThree()
	{
		Book(folder, "b.xlsx", ("Data", new[] { Row("x", ""), Row("0", "1"), Row("2", "3"), Row("4", "5") }));
		Book(folder, "a.xlsx", ("North", new[] { Row("Name", "Phone"), Row("Ann", "98765 43210"), Row("Bob", "+91 91234 56789") }), ("South", new[] { Row("Id"), Row(7) }));
		File.WriteAllText(Path.Combine(folder, "c.txt"), "plain");
		Ui.Answer(Ui.FileDialog("\"b.xlsx\" \"c.txt\" \"a.xlsx\""));
		Click("addFileButton");
	}

	/// <summary>Selects the named files and waits for the preview the selection timer starts.</summary>
	void Select(params string[] names)
	{
		List.SelectedItem = null;
		foreach (var name in names)
			List.SelectedItems.Add(List.Items.First(i => i.Text == name));
		Wait(() => Ui.Field<SpreadsheetSource>(form, "currentSource") == List.SelectedItems.Last().Tag);
	}

	static DataTable Table(RadPageViewPage page) => (DataTable)((RadGridView)page.Tag).DataSource;

	[Fact]
	public void StartClosesTheWindowAtTheLicenceCheck()
	{
		var refused = new WorkbookBrowserForm();
		Record.Exception(() => refused.Show());
		Assert.True(refused.IsDisposed);
		Assert.Null(Ui.Field<FileSelectionController>(refused, "fileSelection"));
	}

	[Fact]
	public void AddBatchListsThePickedFilesByNameAndRemembersTheFolder()
	{
		var button = Ui.Field<RadSplitButtonElement>(form, "addFileButton");
		Assert.Equal(folder, button.Items[0].Text);
		AddThree();
		Assert.Equal(new[] { "a.xlsx", "b.xlsx", "c.txt" }, Names);
		Assert.False(button.Enabled);
		Assert.Equal(folder, Ui.Field<RadLabelElement>(form, "folderLabel").Text);
		File.Delete(AppPaths.ConfigFile);
		form.Close();
		Assert.Contains(folder, File.ReadAllText(AppPaths.ConfigFile));
	}

	[Fact]
	public void ClearEmptiesTheListAndEnablesAdding()
	{
		AddThree();
		List.Filter = item => true;
		Click("clearFilesButton");
		Assert.Empty(List.Items);
		Assert.Empty((System.Collections.IList)Ui.Field<System.Collections.IList>(form, "loadedFiles"));
		Assert.True(Ui.Field<RadSplitButtonElement>(form, "addFileButton").Enabled);
	}

	[Fact]
	public void PreviewShowsOnePagePerSheetAndReadsTheOthersWhenShown()
	{
		AddThree();
		Select("a.xlsx");
		Assert.Equal(new[] { "North", "South" }, Pages.Pages.Select(p => p.Text));
		var north = Table(Pages.Pages[0]);
		Assert.Equal(new[] { "Name", "Phone" }, north.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
		Assert.Equal("Bob", north.Rows[1][0]);
		var source = (SpreadsheetSource)List.SelectedItem.Tag;
		Assert.Null(source.Tables[1]);
		Pages.SelectedPage = Pages.Pages[1];
		Assert.Equal("7", source.Tables[1].Rows[0][0]);
		// A workbook without a header row keeps the default column names; the spare page hides.
		Select("b.xlsx");
		Assert.Equal("Column1", Table(Pages.Pages[0]).Columns[0].ColumnName);
		Assert.Equal(4, Table(Pages.Pages[0]).Rows.Count);
		Assert.False(Pages.Pages[1].Item.Visibility == Telerik.WinControls.ElementVisibility.Visible);
		// A file that is no workbook is reported, and the last preview stays.
		string seen = null;
		Ui.Answer(Ui.MessageBox(DialogResult.OK, text => seen = text));
		Select("c.txt");
		Assert.StartsWith("c.txt: ", seen);
		Assert.Equal(4, Table(Pages.Pages[0]).Rows.Count);
		Assert.Same(List.Items.First(i => i.Text == "b.xlsx").Tag, Ui.Field<SpreadsheetSource>(form, "currentSource"));
	}

	[Fact]
	public void FilterKeepsTheNamesHoldingTheTextWhateverItsCase()
	{
		AddThree();
		Select("a.xlsx");
		Ui.Field<RadTextBox>(form, "filterTextBox").Text = "XLS";
		Assert.Equal(new[] { true, true, false }, List.Items.Select(i => List.Filter(i)));
		Assert.Empty(List.SelectedItems);
	}

	[Fact]
	public void SortOrdersByNameOrSizeAndChecksTheChoice()
	{
		AddThree();
		var menu = Ui.Field<RadDropDownButtonElement>(form, "sortDropDown").Items;
		menu[4].PerformClick();
		Assert.Equal(new[] { "b.xlsx", "a.xlsx", "c.txt" }.OrderByDescending(n => new FileInfo(Path.Combine(folder, n)).Length), Names);
		Assert.True(((RadMenuItem)menu[4]).IsChecked);
		menu[1].PerformClick();
		Assert.Equal(new[] { "c.txt", "b.xlsx", "a.xlsx" }, Names);
		Assert.False(((RadMenuItem)menu[4]).IsChecked);
	}

	[Fact]
	public void DeleteRemovesTheSelectedFilesFromDiskOnlyWhenConfirmed()
	{
		AddThree();
		Select("a.xlsx", "b.xlsx");
		Ui.Answer(Ui.MessageBox(DialogResult.Cancel));
		Click("deleteFilesButton");
		Assert.Equal(3, List.Items.Count);
		Ui.Answer(Ui.MessageBox(DialogResult.OK));
		Click("deleteFilesButton");
		Assert.Equal(new[] { "c.txt" }, Names);
		Assert.Equal(new[] { "c.txt", "settings.ini" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
	}

	[Fact]
	public void RenameMovesTheFileAndRefusesAnExistingName()
	{
		AddThree();
		Select("b.xlsx");
		string seen = null;
		Ui.Answer(Ui.Dialog<RenameFileForm>(f =>
		{
			Ui.Field<RadTextBox>(f, "tb_Filename").Text = "a.xlsx";
			// Clicked after this answer returns, so that the next one answers the message it shows.
			f.BeginInvoke((Action)Ui.Field<RadButton>(f, "btn_Ok").PerformClick);
		}), Ui.MessageBox(DialogResult.OK, text => seen = text), Ui.Dialog<RenameFileForm>(f =>
		{
			Ui.Field<RadTextBox>(f, "tb_Filename").Text = " d.txt ";
			Ui.Field<RadButton>(f, "btn_Ok").PerformClick();
		}));
		Click("renameButton");
		// The dialog stays open after the refusal, and the second name is taken.
		Assert.Equal("File already exists.", seen);
		Assert.True(File.Exists(Path.Combine(folder, "a.xlsx")));
		Assert.Equal(new[] { "a.xlsx", "d.txt", "c.txt" }, Names);
		Assert.True(File.Exists(Path.Combine(folder, "d.txt")));
		Assert.False(File.Exists(Path.Combine(folder, "b.xlsx")));
	}

	[Fact]
	public void FileNameListShowsTheListedNames()
	{
		AddThree();
		DataTable shown = null;
		string caption = null;
		Ui.Answer(Ui.Dialog<DataTableViewerForm>(f =>
		{
			shown = (DataTable)Ui.Field<RadGridView>(f, "grid").DataSource;
			caption = f.Text;
			f.Close();
		}));
		Click("exportNamesButton");
		Assert.Equal(new[] { "a.xlsx", "b.xlsx", "c.txt" }, shown.Rows.Cast<DataRow>().Select(r => r[0]));
		Assert.Equal(ResourceStrings.Get(1605905757), caption);
	}

	/// <summary>The pattern is hidden (Designer.cs:242): no name yields a number, so the job warns.</summary>
	[Fact]
	public void PhonesFromNamesStopAtTheHiddenPattern()
	{
		Book(folder, "call 9876543210.xlsx", ("Data", new[] { Row("x") }));
		Ui.Answer(Ui.FileDialog("\"call 9876543210.xlsx\""));
		Click("addFileButton");
		string seen = null;
		Ui.Answer(Ui.MessageBox(DialogResult.OK, text => seen = text));
		Click("extractPhonesFromNamesButton");
		Assert.Equal(ResourceStrings.Get(1605905853), seen);
	}

	[Fact]
	public void PhonesFromColumnsCollectTheNumbersOfTheConfiguredColumns()
	{
		Ui.Answer(Ui.Dialog<PreferencesDialog>(f =>
		{
			Ui.Field<RadTextBox>(f, "phoneColumnsTextBox").Text = "Phone\nMobile";
			Ui.Field<RadButton>(f, "okButton").PerformClick();
		}));
		Click("preferencesButton");
		Ui.Call(form, "LoadSettings");
		Book(folder, "e.xlsx", ("Data", new[] { Row("Mobile", "Phone"), Row("09123456789", "98765 43210"), Row("", "no") }));
		AddThree();
		Click("clearFilesButton");
		Ui.Answer(Ui.FileDialog("\"a.xlsx\" \"e.xlsx\""));
		Click("addFileButton");
		DataTable shown = null;
		Ui.Answer(Ui.Dialog<CheckedListDialog>(f =>
		{
			foreach (var item in Ui.Field<RadCheckedListBox>(f, "listBox").Items)
				item.CheckState = ToggleState.On;
			Ui.Field<RadButton>(f, "okButton").PerformClick();
		}), Ui.Dialog<DataTableViewerForm>(f =>
		{
			shown = (DataTable)Ui.Field<RadGridView>(f, "grid").DataSource;
			f.Close();
		}));
		Click("extractPhonesButton");
		// Each column keeps its numbers once, in first-seen order, padded to the longest column.
		Assert.Equal(new[] { "Phone", "Mobile" }, shown.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
		Assert.Equal(new object[] { "9876543210", "9123456789" }, shown.Rows[0].ItemArray);
		Assert.Equal(new object[] { "9123456789", DBNull.Value }, shown.Rows[1].ItemArray);
		Assert.Equal(2, shown.Rows.Count);
	}

	/// <summary>The default phone-column names are hidden (Designer.cs:24), so no column matches.</summary>
	[Fact]
	public void PhonesFromColumnsStopAtTheHiddenDefaultColumnNames()
	{
		AddThree();
		string seen = null;
		Ui.Answer(Ui.Dialog<CheckedListDialog>(f =>
		{
			Assert.Equal(new[] { "a.xlsx" }, Ui.Field<RadCheckedListBox>(f, "listBox").Items.Select(i => i.Text));
			Ui.Field<RadCheckedListBox>(f, "listBox").Items[0].CheckState = ToggleState.On;
			Ui.Field<RadButton>(f, "okButton").PerformClick();
		}), Ui.MessageBox(DialogResult.OK, text => seen = text));
		Click("extractPhonesButton");
		Assert.Equal(ResourceStrings.Get(1605905853), seen);
	}

	[Fact]
	public void PhonesFromColumnsWarnWhenNoFileIsAReport()
	{
		Book(folder, "b.xlsx", ("Data", new[] { Row("x", "x") }));
		Ui.Answer(Ui.FileDialog("\"b.xlsx\""));
		Click("addFileButton");
		string seen = null;
		Ui.Answer(Ui.MessageBox(DialogResult.OK, text => seen = text));
		Click("extractPhonesButton");
		Assert.Equal(ResourceStrings.Get(1605905813), seen);
	}

	[Fact]
	public void KeysRenameWithF2AndDeleteOnlyFromTheList()
	{
		AddThree();
		Select("b.xlsx");
		var opened = false;
		Ui.Answer(Ui.Dialog<RenameFileForm>(f => { opened = true; f.Close(); }));
		Ui.Call(form, "OnFormKeyDown", form, new KeyEventArgs(Keys.F2));
		Assert.True(opened);
		Ui.Field<RadTextBox>(form, "filterTextBox").Focus();
		Ui.Call(form, "OnFormKeyDown", form, new KeyEventArgs(Keys.Delete));
		Assert.True(File.Exists(Path.Combine(folder, "b.xlsx")));
		List.Focus();
		Ui.Answer(Ui.MessageBox(DialogResult.OK));
		Ui.Call(form, "OnFormKeyDown", form, new KeyEventArgs(Keys.Delete));
		Assert.False(File.Exists(Path.Combine(folder, "b.xlsx")));
	}

	[Fact]
	public void SplitGridShowsItsEightRows()
	{
		int rows = 0;
		Ui.Answer(Ui.Dialog<SplitGridForm>(f =>
		{
			rows = ((DataTable)Ui.Field<RadGridView>(f, "radGridView1").DataSource).Rows.Count;
			f.Close();
		}));
		Click("splitGridButton");
		Assert.Equal(8, rows);
	}
}
