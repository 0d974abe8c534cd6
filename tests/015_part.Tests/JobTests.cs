using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The jobs, run from the main window as the program joins them. Its licence check refuses, so
/// each test begins behind it: it runs what MapForm_Load runs after the check, on a window that is
/// not shown. The sub-windows open modally from the ribbon buttons; their steps run inside them.
/// </summary>
public class JobTests : IDisposable
{
	readonly MapForm form = new MapForm();
	readonly string folder = Path.Combine(Path.GetTempPath(), "015-" + Guid.NewGuid().ToString("N"));

	public JobTests()
	{
		Directory.CreateDirectory(folder);
		MapInitializer.Initialize(Map, Ui.Field<GMapOverlay>(form, "gMapMarkers"), true);
		Ui.Call(form, "LoadAddressAndLatLongGoogle");
	}

	public void Dispose()
	{
		form.Dispose();
		Directory.Delete(folder, true);
	}

	GMapControl Map => Ui.Field<GMapControl>(form, "gMap");
	void Click(string button) => Ui.Field<RadButtonElement>(form, button).PerformClick();

	internal static void MouseClick(GMapControl map, int x, int y, MouseButtons button = MouseButtons.Left) =>
		typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(map, new object[] { new MouseEventArgs(button, 1, x, y, 0) });

	/// <summary>
	/// Clicks a ribbon button and runs steps in the window of type T that it opens, then closes that
	/// window; the message boxes the steps open are answered by answers, in order.
	/// </summary>
	internal static void InWindow<T>(Action click, Action<T> steps, params Func<Form, bool>[] answers) where T : Form
	{
		Exception failure = null;
		var opened = false;
		Ui.Answer(new[] { Ui.Dialog<T>(f => { opened = true; f.BeginInvoke((Action)(() => {
			try { steps(f); } catch (Exception ex) { failure = ex; }
			f.Close();
		})); }) }.Concat(answers).ToArray());
		click();
		Assert.True(opened);
		if (failure != null) throw new Exception("In " + typeof(T).Name, failure);
	}

	[Fact]
	public void StartRefusesTheLicenceAndCloses()
	{
		var main = new MapForm();
		// Under Mono, Show goes on with the form that Load has closed and throws ObjectDisposedException.
		Record.Exception(() => { main.Show(); Application.DoEvents(); });
		Assert.True(main.IsDisposed);
	}

	[Fact]
	public void SearchZoomsToAPlaceOfTheTable()
	{
		// No Access engine here: the place table cannot be read, so the search box is disabled.
		Assert.False(Ui.Field<RadGroupBox>(form, "groupBoxSearch").Enabled);
		// As the load does with a table it reads: the places by name, the search box enabled.
		Ui.SetField(form, "dicAddressLatLngs", new Dictionary<string, PointLatLng> { ["Hanoi"] = new PointLatLng(21.03, 105.85) });
		Ui.Field<RadGroupBox>(form, "groupBoxSearch").Enabled = true;
		var box = Ui.Field<RadAutoCompleteBox>(form, "autoCompleteBox");
		box.Text = "Hanoi; ";
		Ui.Field<RadButton>(form, "btnSearch").PerformClick();
		Assert.Equal(21.03, Map.Position.Lat, 6);
		Assert.Equal(105.85, Map.Position.Lng, 6);
		Assert.Equal(Map.MaxZoom, Map.Zoom);
		Assert.Empty(Ui.Field<GMapOverlay>(form, "gMapMarkers").Markers);

		string seen = null;
		box.Text = "Hue; ";
		Ui.Answer(Ui.MessageBox(DialogResult.OK, s => seen = s));
		Ui.Field<RadButton>(form, "btnSearch").PerformClick();
		Assert.Equal("Không tìm thấy vị trí", seen);
	}

	[Fact]
	public void ZoomButtonsStepOneLevelWithinTheRange()
	{
		Click("radButtonZoomIn");
		Assert.Equal(Map.MinZoom + 1, Map.Zoom);
		Click("radButtonZoomOut");
		Click("radButtonZoomOut");
		Assert.Equal(Map.MinZoom, Map.Zoom);
	}

	[Fact]
	public void PlotAddsNumberedMarkersAndExportStopsAtTheHiddenFilter()
	{
		string seen = null;
		InWindow<MarkerMapForm>(() => Click("radButtonGoogleMap"), f => {
			Ui.Field<RadTextBox>(f, "InputTextBox").Lines = new[] { "21.03,105.85", "21.03 105.85", "-33.9,18.4", "95,10", "x" };
			Ui.Field<RadButton>(f, "PlotBtn").PerformClick();
			var markers = Ui.Field<GMapOverlay>(f, "overlay").Markers;
			Assert.Equal(new[] { "1", "2" }, markers.Select(m => m.ToolTipText));
			Assert.Equal(new PointLatLng(-33.9, 18.4), markers[1].Position);
			Assert.True(Ui.Field<RadButton>(f, "TOExportBtn").Enabled);

			// Export: the save dialog's hidden filter ends it; no dialog or message opens, so
			// nothing is saved. A window that opens anyway is noted and closed.
			Form opened = null;
			using (var watch = new Timer { Interval = 100 })
			{
				watch.Tick += (s, e) => { opened = Application.OpenForms.Cast<Form>().LastOrDefault(o => o != f && o.Modal && o.Visible) ?? opened; if (opened != null) opened.DialogResult = DialogResult.Cancel; };
				watch.Start();
				Ui.Field<RadButton>(f, "TOExportBtn").PerformClick();
			}
			Assert.Null(opened);
		}, Ui.MessageBox(DialogResult.OK, s => seen = s));
		Assert.Equal("203535051", seen);
	}

	[Fact]
	public void PlotLoadsTheCoordinatesOfADatabaseTable()
	{
		var db = Path.Combine(folder, "sites.db");
		using (var connection = new SQLiteConnection("Data Source=" + db))
		{
			connection.Open();
			using (var command = new SQLiteCommand("CREATE TABLE sites (COORDY_LATITUDE TEXT, COORDX_LONGITUD TEXT); INSERT INTO sites VALUES ('10.5', '106.5'), ('10.5', '106.5'), ('', '1'), ('11', '107');", connection))
				command.ExecuteNonQuery();
		}
		InWindow<MarkerMapForm>(() => Click("radButtonGoogleMap"), f => {
			Ui.Field<RadButton>(f, "GetDataFromDBBtn").PerformClick();
			Assert.Equal(new[] { "10.5,106.5", "11,107" }, Ui.Field<RadTextBox>(f, "InputTextBox").Lines);
		}, Ui.FileDialog(db));
	}

	[Fact]
	public void MeasureGivesTheDistanceFromTheOriginToEachDestination()
	{
		InWindow<MeasureForm>(() => Click("radButtonDistance"), f => {
			var map = Ui.Field<GMapControl>(f, "GMap");
			map.Position = new PointLatLng(0, 0);
			int x = map.Width / 2, y = map.Height / 2;
			MouseClick(map, x, y);
			Assert.Equal(map.FromLocalToLatLng(x, y).Lat.ToString(), Ui.Field<RadTextBox>(f, "RadTextBoxLatOrigin").Text);
			Ui.Field<RadToggleButton>(f, "RadToggleButtonReferenceMode").ToggleState = ToggleState.On;
			// A quarter of the equator away: 256 pixels are 90 degrees at zoom 2.
			MouseClick(map, x + 256, y);
			MouseClick(map, x + 256, y);
			Assert.InRange(double.Parse(Ui.Field<RadTextBox>(f, "RadTextBoxDistanceKm").Text), 10000, 10030);
			Assert.Equal(2, Ui.Field<GMapOverlay>(f, "overlay").Markers.Count);
			Ui.Field<RadButton>(f, "RadButtonCopy").PerformClick();
			Assert.EndsWith($"estão a {Ui.Field<RadTextBox>(f, "RadTextBoxDistanceM").Text} m. ou {Ui.Field<RadTextBox>(f, "RadTextBoxDistanceKm").Text} km. de distância das coordenadas de origem.", Clipboard.GetText());
			// Back to origin mode: the points and the distance are cleared.
			Ui.Field<RadToggleButton>(f, "RadToggleButtonReferenceMode").ToggleState = ToggleState.Off;
			Assert.Empty(Ui.Field<GMapOverlay>(f, "overlay").Markers);
			Assert.False(Ui.Field<RadButton>(f, "RadButtonCopy").Enabled);
		});
	}

	[Fact]
	public void AreaSelectionGivesTheBoundsAndTheAreaAndRightClickResets()
	{
		InWindow<AreaSelectionForm>(() => Click("radButtonArea"), f => {
			var map = Ui.Field<GMapControl>(f, "_gMapControl");
			var changed = (SelectionChange)typeof(GMapControl).GetField("OnSelectionChange", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(map);
			changed(new RectLatLng(11, 106, 1, 1), false);
			Assert.Equal("11", Ui.Field<RadTextBox>(f, "_maxLatRadTextBox").Text);
			Assert.Equal("106", Ui.Field<RadTextBox>(f, "_minLongRadTextBox").Text);
			Assert.Equal("10", Ui.Field<RadTextBox>(f, "_minLatRadTextBox").Text);
			Assert.Equal("107", Ui.Field<RadTextBox>(f, "_maxLongRadTextBox").Text);
			Assert.Equal(2, Ui.Field<GMapOverlay>(f, "_selectionOverlay").Markers.Count);
			Ui.Field<RadButton>(f, "_copyButton").PerformClick();
			Assert.Equal("203538031" + "11" + "203537949" + "106" + "203537974" + "10" + "203537954" + "107", Clipboard.GetText());

			MouseClick(map, 10, 10, MouseButtons.Right);
			Assert.Equal(string.Empty, Ui.Field<RadTextBox>(f, "_acreageRadTextBox").Text);
			Assert.Empty(Ui.Field<GMapOverlay>(f, "_selectionOverlay").Markers);
			Assert.False(Ui.Field<RadButton>(f, "_copyButton").Enabled);
		});
	}

	[Fact]
	public void SectorToolDrawsOneSectorAtTheClickedPointAndCopiesItsParameters()
	{
		InWindow<MainForm>(() => Click("radButtonMain"), f => {
			var map = Ui.Field<GMapControl>(f, "gMapControl1");
			MouseClick(map, map.Width / 2, map.Height / 2);
			var point = map.FromLocalToLatLng(map.Width / 2, map.Height / 2);
			Assert.Equal(point.Lat.ToString(), Ui.Field<RadTextBox>(f, "textBox1").Text);
			Assert.True(Ui.Field<RadButton>(f, "radButton1").Enabled);
			// The zoom box still holds its mask placeholders: no sector is drawn.
			Ui.Field<RadButton>(f, "radButton1").PerformClick();
			Assert.Empty(Ui.Field<GMapOverlay>(f, "additionalMarkersOverlay").Markers.OfType<SectorMarker>());
			f.ZoomBox.Text = "5";
			Ui.Field<RadMaskedEditBox>(f, "radMaskedEditBox2").Text = "45";
			Ui.Field<RadMaskedEditBox>(f, "radMaskedEditBox3").Text = "30";
			Ui.Field<RadButton>(f, "radButton1").PerformClick();
			Ui.Field<RadButton>(f, "radButton1").PerformClick();
			var markers = Ui.Field<GMapOverlay>(f, "additionalMarkersOverlay").Markers;
			Assert.Single(markers.OfType<SectorMarker>());
			Assert.Single(markers.OfType<GMarkerGoogle>());
			Ui.Field<RadButton>(f, "radButton4").PerformClick();
			// The elevation and posture groups follow with the placeholders the designer gives their boxes.
			Assert.StartsWith($"Lat.: {point.Lat}, Long: {point.Lng}, Zoom: 5, Azimuth: 45, Width: 30, Elevation: _,____", Clipboard.GetText());
		});
	}

	[Fact]
	public void ConverterSplitsDecimalDegreesAndCopiesThem()
	{
		InWindow<CoordinateConverterForm>(() => Click("radButtonConvert"), f => {
			Ui.Field<RadMaskedEditBox>(f, "latitudeBox").Text = 12.3456.ToString();
			Ui.Field<RadMaskedEditBox>(f, "longitudeBox").Text = (-33.5).ToString();
			Ui.Field<RadButton>(f, "convertButton").PerformClick();
			string[] Parts(string kind) => new[] { "Degrees", "Minutes", "Seconds" }.Select(p => Ui.Field<RadMaskedEditBox>(f, kind + p + "Box").Text).ToArray();
			Assert.Equal(new[] { "12", "20", 44.16.ToString() }, Parts("latitude"));
			Assert.Equal(new[] { "-33", "30", "0" }, Parts("longitude"));
			Ui.Field<RadButton>(f, "copyButton").PerformClick();
			Assert.Equal("12" + "203539615" + "20" + "203539588" + 44.16 + "203548557" + "203554004" + "-33" + "203539615" + "30" + "203539588" + "0" + "203548557", Clipboard.GetText());
		});
	}

	[Fact]
	public void LibraryShowsThatThePlaceFileCannotBeRead()
	{
		string seen = null;
		var saveEnabled = true;
		// The read fails in Load, before the window shows: its message comes first.
		Ui.Answer(Ui.MessageBox(DialogResult.OK, s => seen = s), Ui.Dialog<EditDialog>(f => { saveEnabled = Ui.Field<RadButton>(f, "saveButton").Enabled; f.Close(); }));
		Click("radButtonLibrary");
		Assert.NotNull(seen);
		Assert.False(saveEnabled);
	}

	[Fact]
	public void HelpOpens()
	{
		InWindow<HelpDialog>(() => Click("radButtonHelp"), f => { });
	}
}
