using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.ToolTips;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>The rules and error paths the jobs rest on.</summary>
public class RuleTests
{
	[Fact]
	public void SearchWithNoTextShowsAnError()
	{
		using (var form = new MapForm())
		{
			string seen = null;
			Ui.Answer(Ui.MessageBox(DialogResult.OK, s => seen = s));
			Ui.Field<RadButton>(form, "btnSearch").PerformClick();
			Assert.Equal("Type text is missing", seen);
		}
	}

	[Fact]
	public void HoveringAPlottedMarkerShowsItsBalloonAndLeavingShowsTheNumberAgain()
	{
		using (var form = new MapForm())
			JobTests.InWindow<MarkerMapForm>(() => Ui.Field<RadButtonElement>(form, "radButtonGoogleMap").PerformClick(), f => {
				Ui.Field<RadTextBox>(f, "InputTextBox").Text = "10,20";
				Ui.Field<RadButton>(f, "PlotBtn").PerformClick();
				var map = Ui.Field<GMapControl>(f, "GoogleMapControl");
				var marker = Ui.Field<GMapOverlay>(f, "overlay").Markers.Single();
				// The plot centres the map on its only marker.
				var at = new System.Drawing.Point(map.Width / 2, map.Height / 2);
				void Move(long x, long y) => typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(map, new object[] { new MouseEventArgs(MouseButtons.None, 0, (int)x, (int)y, 0) });
				Move(at.X, at.Y - 10);
				Assert.IsType<GMapBaloonToolTip>(marker.ToolTip);
				Assert.Equal("203536504", marker.ToolTipText);
				Move(at.X + 100, at.Y + 100);
				Assert.IsType<MarkerToolTip>(marker.ToolTip);
				Assert.Equal("1", marker.ToolTipText);
			}, Ui.MessageBox(DialogResult.OK));
	}

	[Fact]
	public void ADatabaseTableWithoutTheCoordinateColumnsIsRefused()
	{
		var db = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
		using (var connection = new SQLiteConnection("Data Source=" + db))
		{
			connection.Open();
			using (var command = new SQLiteCommand("CREATE TABLE sites (LATITUDE TEXT, LONGITUDE TEXT); INSERT INTO sites VALUES ('10', '106');", connection))
				command.ExecuteNonQuery();
		}
		string seen = null;
		using (var form = new MapForm())
			JobTests.InWindow<MarkerMapForm>(() => Ui.Field<RadButtonElement>(form, "radButtonGoogleMap").PerformClick(), f => {
				Ui.Field<RadButton>(f, "GetDataFromDBBtn").PerformClick();
				Assert.Empty(Ui.Field<RadTextBox>(f, "InputTextBox").Text);
			}, Ui.FileDialog(db), Ui.MessageBox(DialogResult.OK, s => seen = s));
		File.Delete(db);
		Assert.Equal("203535027", seen);
	}

	[Fact]
	public void TheAreaOfOneDegreeSquareIsAboutTwelveThousandSquareKilometres()
	{
		using (var form = new AreaSelectionForm())
		{
			Assert.Equal(12392.03, (double)Ui.Call(form, "GetAcreage", new RectLatLng(11, 106, 1, 1)), 2);
			Assert.Equal(0, (double)Ui.Call(form, "GetAcreage", new RectLatLng(11, 106, 0, 0)));
		}
	}
}
