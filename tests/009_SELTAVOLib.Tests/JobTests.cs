using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Map;
using Xunit;

/// <summary>
/// The jobs, run on the main window as the program joins it. The licence check refuses in Load, so
/// each test starts behind it: Load's handler is taken off and the steps that follow the check are
/// run here. Loading stops at the hidden info-file name, so pages are added as LoadFolder adds them
/// after it, from case files made here; their columns carry the names the code reads them by.
/// </summary>
public class JobTests : IDisposable
{
	const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;
	internal static readonly string Key = Strings.Get(1739845557), Info = Strings.Get(1739845507), Latitude = Strings.Get(1739844968),
		Longitude = Strings.Get(1739845601), Time = Strings.Get(1739844459), Seconds = Strings.Get(1739844009), YesNo = Strings.Get(1739844024);

	readonly MapReportForm form = new MapReportForm();
	readonly string folder = Path.Combine(Path.GetTempPath(), "009-" + Guid.NewGuid().ToString("N"));
	readonly List<string> messages = new List<string>();
	readonly SplitButtonMenu folderMenu;

	public JobTests()
	{
		Directory.CreateDirectory(folder);
		typeof(Form).GetEvent("Load").RemoveEventHandler(form, Delegate.CreateDelegate(typeof(EventHandler), form, typeof(MapReportForm).GetMethod("OnFormLoad", Flags)));
		form.Show();
		Application.DoEvents();
		// What OnFormLoad does after the check.
		Ui.Field<RadSpinEditor>(form, "periodSpinEditor").SetRange(1m, 5m);
		Ui.Call(form, "ClearInputs");
		folderMenu = new SplitButtonMenu(form, Ui.Field<RadSplitButton>(form, "loadSplitButton").DropDownButtonElement, Path.Combine(folder, "history"), Strings.Get(1739844902), 10);
		folderMenu.SetSelectionHandler((s, e) => Ui.Call(form, "OnFolderSelected", s, e));
		Ui.SetField(form, "emptySummaryTable", Ui.Call(form, "CreateSummaryTable"));
	}

	public void Dispose()
	{
		form.Dispose();
		SQLiteConnection.ClearAllPools();
		Directory.Delete(folder, true);
	}

	/// <summary>A case file: a SQLite table with the given columns (name and SQL type) and rows.</summary>
	internal static string Case(string folder, string name, string[] columns, params object[][] rows)
	{
		var path = Path.Combine(folder, name + ".db");
		using (var connection = new SQLiteConnection("Data Source=" + path))
		{
			connection.Open();
			new SQLiteCommand("PRAGMA user_version = 4; CREATE TABLE Records (" + string.Join(", ", columns) + ")", connection).ExecuteNonQuery();
			foreach (var row in rows)
			{
				var insert = new SQLiteCommand("INSERT INTO Records VALUES (" + string.Join(", ", row.Select((v, i) => "@p" + i)) + ")", connection);
				for (var i = 0; i < row.Length; i++) insert.Parameters.AddWithValue("@p" + i, row[i]);
				insert.ExecuteNonQuery();
			}
		}
		return path;
	}

	static object[] Row(string key, double latitude, double longitude, int hour, int seconds) =>
		new object[] { key, key.ToLower(), latitude, longitude, new DateTime(2024, 3, 1, hour, 0, 0), seconds, "1" };

	FlagSourceBase Source(string name, params object[][] rows)
	{
		var columns = new[] { $"\"{Key}\" TEXT", $"\"{Info}\" TEXT", $"\"{Latitude}\" REAL", $"\"{Longitude}\" REAL", $"\"{Time}\" DATETIME", $"\"{Seconds}\" INTEGER", $"\"{YesNo}\" TEXT" };
		Assert.True(FlagSourceBase.TryCreate(Case(folder, name, columns, rows), out var source, SearchMode.Standalone, false, SearchScope.All));
		return source;
	}

	FlagSourceBase First() => Source("north", Row("A", 20, 78, 8, 5), Row("A", 20, 78, 9, 12), Row("B", 21, 79, 10, 30), Row("C", 22, 80, 11, 8));

	void Hook(object target, string eventName, string handler)
	{
		var info = target.GetType().GetEvent(eventName);
		info.AddEventHandler(target, Delegate.CreateDelegate(info.EventHandlerType, form, typeof(MapReportForm).GetMethod(handler, Flags)));
	}

	/// <summary>What LoadFolder does with the sources it keeps, after the info file.</summary>
	void Open(params FlagSourceBase[] sources)
	{
		foreach (var source in sources) Pages.Add(new RadPageViewPage(source.Name) { Name = source.Name, Tag = new MapViewState(source) });
		Ui.SetField(form, "dataFolder", folder);
		Ui.SetField(form, "sources", sources.ToList());
		Ui.Field<RadCheckBox>(form, "allPagesCheckBox").Enabled = sources.Length > 1;
		PageView.SelectedPage = Pages[0];
		Hook(PageView, "SelectedPageChanged", "OnSelectedPageChanged");
		Hook(Ui.Field<RadCheckBox>(form, "showLabelsCheckBox"), "ToggleStateChanged", "OnShowLabelsChanged");
		Ui.SetField(form, "activeState", PageView.SelectedPage.Tag);
		Ui.Call(form, "ShowActivePage");
		Ui.Call(form, "SetLoadedState", true);
	}

	RadPageView PageView => Ui.Field<RadPageView>(form, "pageView");
	RadPageViewPageCollection Pages => PageView.Pages;
	MapViewState State => Ui.Field<MapViewState>(form, "activeState");
	void Click(string button) => Ui.Field<RadButton>(form, button).PerformClick();
	Func<Form, bool> Ok => Ui.MessageBox(DialogResult.OK, messages.Add);
	static PointG[] Pins(MapLayer layer) => layer.Overlays.Select(o => o.Location).ToArray();

	/// <summary>The client point just above a pin's tip, by the map's Web-Mercator view.</summary>
	internal static MouseEventArgs At(RadMap map, double latitude, double longitude)
	{
		var element = map.MapElement;
		var size = 256 * Math.Pow(2, element.ZoomLevel);
		var sin = Math.Sin(latitude * Math.PI / 180);
		var x = (longitude + 180) / 360 * size + element.PanOffset.Width;
		var y = (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * size + element.PanOffset.Height;
		return new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(x), (int)Math.Round(y) - 5, 0);
	}

	[Fact]
	public void StartUp_RefusesAtTheLicenceCheckAndCloses()
	{
		var refused = new MapReportForm();
		Assert.Equal(Strings.Get(1739846190) + "Mar 2024", refused.Text);
		try { refused.Show(); } catch (ObjectDisposedException) { }
		Assert.True(refused.IsDisposed);
	}

	[Fact]
	public void LoadFolder_StopsAtTheHiddenInfoFileName()
	{
		File.WriteAllText(Path.Combine(folder, "case.ini"), "[Info]\nVersion=11\n");
		folderMenu.FolderDialog.SelectedPath = folder;
		Ui.Answer(Ui.FolderDialog(), Ok);
		// ConfigFile.cs:26 looks for the info file under its hidden name.
		((RadMenuItem)Ui.Field<RadSplitButton>(form, "loadSplitButton").DropDownButtonElement.DefaultItem).PerformClick();
		Assert.Equal(new[] { Strings.Get(1739830277) }, messages);
		Assert.Empty(Pages);
	}

	[Fact]
	public void LoadFolder_WarnsAndAddsNoPage_WhenNoRowHasALatitude()
	{
		// The info file and a listed case file under the names the code reads them by: the folder,
		// the hidden separator and the listed name make the case file's path.
		var sub = Path.Combine(folder, "case");
		Directory.CreateDirectory(sub);
		File.WriteAllText(Path.Combine(sub, Strings.Get(1739830523)), $"[{Strings.Get(1739843536)}]\n{Strings.Get(1739830474)}=11\n{Strings.Get(1739830488)}=1\n[{Strings.Get(1739830318)}]\n{Strings.Get(1739830322)}=north.db\n");
		Source("case" + Strings.Get(1739844960) + "north", Row("A", 0, 78, 8, 5));
		Ui.Answer(Ok);
		Ui.Call(form, "LoadFolder", sub);
		Assert.Equal(new[] { Strings.Get(1739844751) }, messages);
		Assert.Empty(Pages);
	}

	[Fact]
	public void ShowPage_StopsAtTheHiddenDataColumnNames()
	{
		var columns = new[] { "Key TEXT", "Latitude REAL", "Longitude REAL", "Timestamp DATETIME" };
		Assert.True(FlagSourceBase.TryCreate(Case(folder, "plain", columns, new object[] { "A", 20.0, 78.0, DateTime.Now }), out var source, SearchMode.Standalone, false, SearchScope.All));
		// MapReportForm.cs:894: the summary looks the file's columns up by hidden names.
		Assert.Throws<ArgumentNullException>(() => Open(source));
	}

	[Fact]
	public void ShowPage_GroupsRowsByKeyAndPinsEachLocation()
	{
		Open(First());
		var summary = (DataTable)State.SummaryGrid.DataSource;
		Assert.Equal(new[] { "A", "B", "C" }, summary.Rows.Cast<DataRow>().Select(r => (string)r[0]));
		Assert.Equal(new[] { 2, 1, 1 }, summary.Rows.Cast<DataRow>().Select(r => (int)r[1]));
		Assert.Equal(4, State.DetailGrid.Rows.Count);
		Assert.Equal(new[] { new PointG(20, 78), new PointG(21, 79), new PointG(22, 80) }, Pins(State.BaseLayer));
		Assert.True(State.Map.MapElement.ZoomLevel > 5);
	}

	[Fact]
	public void SelectPin_HighlightsItAndFiltersTheGrid_AndARowSelectsItsPin()
	{
		Open(First());
		Ui.Call(form, "OnMapMouseDown", State.Map, At(State.Map, 21, 79));
		Assert.Equal(new PointG(21, 79), State.SelectedPin.Location);
		Assert.Equal(new Size(14, 21), State.SelectedPin.Size);
		Assert.Equal("B", (string)GridRowExtensions.GetDataRow(State.SummaryGrid.ChildRows.Single())[0]);
		Ui.Call(form, "OnMapMouseDown", State.Map, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		Assert.Null(State.SelectedPin);
		Assert.Equal(3, State.SummaryGrid.ChildRows.Count);

		State.SummaryGrid.CurrentRow = State.SummaryGrid.Rows[2];
		Assert.Equal(new PointG(22, 80), State.SelectedPin.Location);
	}

	[Fact]
	public void DetailRow_AtALocationWithoutAPin_SelectsNoPin()
	{
		// The summary pins A at its first row only.
		Open(Source("east", Row("A", 20, 78, 8, 5), Row("A", 20.5, 78.5, 9, 12)));
		State.Tabs.SelectedPage = State.GridPage;
		State.DetailGrid.CurrentRow = State.DetailGrid.Rows[0];
		Assert.Equal(new PointG(20, 78), State.SelectedPin.Location);
		State.DetailGrid.CurrentRow = State.DetailGrid.Rows[1];
		Assert.Null(State.SelectedPin);
	}

	[Fact]
	public void CtrlDrag_ZoomsToTheDrawnRectangle()
	{
		Open(First());
		var zoom = State.Map.MapElement.ZoomLevel;
		// The rectangle as the Ctrl-held drag draws it (the modifier key can't be held here).
		State.RegionLayer.Add(new MapPolygon(new[] { new PointG(20.01, 78.01), new PointG(20, 78.01), new PointG(20, 78), new PointG(20.01, 78) }));
		State.Map.InputBehavior.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		Assert.Equal(0, State.RegionLayer.Count);
		Assert.True(State.Map.MapElement.ZoomLevel > zoom);
	}

	[Fact]
	public void ApplyAndClearCriteria_FilterThePageBySeconds_AndTimesStopAtTheHiddenDateFormat()
	{
		Open(First());
		Ui.Field<RadSpinEditor>(form, "minSecondsSpinEditor").Value = 6;
		Ui.Field<RadSpinEditor>(form, "maxSecondsSpinEditor").Value = 20;
		Ui.Answer(Ok);
		Click("applyButton");
		Assert.Equal(new[] { Strings.Get(1739845257) }, messages);
		Assert.Equal(2, State.Table.Rows.Count);
		Assert.Equal(new[] { new PointG(20, 78), new PointG(22, 80) }, Pins(State.BaseLayer));

		Click("clearButton");
		Assert.Equal(0m, Ui.Field<RadSpinEditor>(form, "minSecondsSpinEditor").Value);
		Assert.Equal(4, State.Table.Rows.Count);
		Assert.Equal(3, State.BaseLayer.Count);

		// The time bounds reach the row filter on the record-time column, written in the hidden format.
		Ui.Field<RadTimePicker>(form, "startTimePicker").Value = new DateTime(1, 1, 1, 8, 30, 0);
		Ui.Field<RadTimePicker>(form, "endTimePicker").Value = new DateTime(1, 1, 1, 9, 30, 0);
		Assert.Throws<FormatException>(() => Click("applyButton"));
		Assert.Equal("([Timestamp] >= #1739838245#) AND ([Timestamp] <= #1739838245#)", State.SearchText);
	}

	[Fact]
	public void ApplyCriteria_RefusesSecondsOutOfOrder_AndADateOutsideTheFile()
	{
		Open(First());
		Ui.Field<RadSpinEditor>(form, "minSecondsSpinEditor").Value = 20;
		Ui.Field<RadSpinEditor>(form, "maxSecondsSpinEditor").Value = 6;
		Ui.Answer(Ok);
		Click("applyButton");
		Assert.Equal(new[] { Strings.Get(1739845175) }, messages);
		Assert.Equal(4, State.Table.Rows.Count);

		Ui.Call(form, "ClearInputs");
		Ui.Field<RadDateTimePicker>(form, "startDatePicker").NullableValue = new DateTime(2024, 4, 1);
		Ui.Call(form, "ApplyCriteriaToPage", PageView.SelectedPage, "x");
		Assert.StartsWith(Strings.Get(1739843981), State.SortKey);
		Assert.Equal(0, State.Table.Rows.Count);
	}

	[Fact]
	public void AreaFilter_FiltersEveryPageByThePickedRectangle()
	{
		Open(First(), Source("south", Row("D", 12, 75, 8, 5)));
		Ui.Answer(Ui.Dialog<MapPickerForm>(picker => {
			// The rectangle as the Ctrl-held drag draws it, then the release and OK.
			Ui.Field<MapLayer>(picker, "selectionLayer").Add(new MapPolygon(new[] { new PointG(21.5, 77.5), new PointG(19.5, 77.5), new PointG(19.5, 79.5), new PointG(21.5, 79.5) }));
			Ui.Field<RadMap>(picker, "map").InputBehavior.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			Ui.Field<RadButton>(picker, "okButton").PerformClick();
		}), Ok);
		Ui.Call(form, "OnAreaClick", null, EventArgs.Empty);
		Assert.Equal(new[] { Strings.Get(1739845452) }, messages);
		Assert.Equal(3, State.Table.Rows.Count);
		Assert.Equal(new[] { new PointG(20, 78), new PointG(21, 79) }, Pins(State.BaseLayer));
		Assert.Equal(Strings.Get(1739843775), ((MapViewState)Pages[1].Tag).SortKey);
	}

	[Fact]
	public void PlayBack_StepsThroughTheLocationsAndStops()
	{
		Open(First());
		// Before any Start the stop button is off, so a click reaches no timer.
		Click("stopButton");
		Assert.False(Ui.Field<RadButton>(form, "stopButton").Enabled);
		Click("startButton");
		Assert.True(Ui.Field<bool>(form, "isRunning"));
		Assert.Equal(new PointG(20, 78), State.SelectedPin.Location);
		PageView.SelectedPage = null;
		Assert.Same(Pages[0], PageView.SelectedPage);
		Ui.Call(form, "OnTimerTick", null, EventArgs.Empty);
		Ui.Call(form, "OnTimerTick", null, EventArgs.Empty);
		Assert.Equal(new PointG(22, 80), State.SelectedPin.Location);
		Ui.Answer(Ok);
		Ui.Call(form, "OnTimerTick", null, EventArgs.Empty);
		Assert.False(Ui.Field<bool>(form, "isRunning"));
		Assert.Equal(new[] { Strings.Get(1739844535) }, messages);
	}

	[Fact]
	public void TimeLabels_OneCalloutPerPin()
	{
		Open(First());
		Ui.Field<RadCheckBox>(form, "showLabelsCheckBox").Checked = true;
		Assert.True(State.PinLayer.IsVisible);
		Assert.Equal(new[] { Strings.Get(1739844478), Strings.Get(1739844276), Strings.Get(1739844276) }, State.PinLayer.Overlays.Cast<MapCallout>().Select(c => c.Text));
	}

	[Fact]
	public void ExportPage_StopsAtTheHiddenFileFilter()
	{
		Open(First());
		// MapReportForm.cs:2371: the save dialog's filter is hidden.
		Assert.Throws<ArgumentException>(() => Click("exportButton"));
	}

	[Fact]
	public void ReferenceMap_LayersPerFileWithSharedLocationsInBlack()
	{
		var columns = new[] { "Latitude REAL", "Longitude REAL", "Timestamp DATETIME", "Speed INTEGER", "diagnostic_room INTEGER" };
		var sources = new[] { "one", "two" }.Select((name, i) => {
			Assert.True(FlagSourceBase.TryCreate(Case(folder, name, columns, new object[] { 20.0, 78.0, new DateTime(2024, 3, 1), 10, 1 }, new object[] { 21.0 + i, 79.0, new DateTime(2024, 3, 2), 20, 1 }), out var source, SearchMode.Standalone, false, SearchScope.All));
			return source;
		}).ToList();
		Ui.SetField(form, "sources", sources);
		Ui.SetField(form, "dataFolder", folder);
		DataTable rows = null;
		string[] layers = null;
		Ui.Answer(Ui.Dialog<CheckListDialog>(dialog => {
			Ui.Field<RadCheckBox>(dialog, "selectAllCheckBox").ToggleState = ToggleState.On;
			Ui.Field<RadButton>(dialog, "okButton").PerformClick();
		}), Ok, Ui.Dialog<MapForm>(mapForm => {
			var map = Ui.Field<RadMap>(mapForm, "map");
			layers = map.Layers.Select(l => l.Name + ":" + l.Count).ToArray();
			Ui.Call(mapForm, "map_MouseDown", map, At(map, 20, 78));
			rows = (DataTable)Ui.Field<RadGridView>(mapForm, "radGridView").DataSource;
			mapForm.Close();
		}));
		Ui.Call(form, "OnReferenceClick", null, EventArgs.Empty);
		Assert.Equal(new[] { "2 marker layers created" }, messages);
		Assert.Equal(new[] { "one:1", "two:1", "Duplicate markers:1", "Invisible markers:0" }, layers);
		Assert.Equal(2, rows.Rows.Count);
	}

	[Fact]
	public void Reset_RemovesThePages()
	{
		Open(First());
		Click("resetButton");
		Assert.Empty(Pages);
		Assert.Equal(Ui.Field<string>(form, "baseTitle"), form.Text);
		Assert.True(Ui.Field<RadSplitButton>(form, "loadSplitButton").Enabled);
	}
}
