using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OfficeOpenXml;
using Smrf.NodeXL.Core;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The jobs, run on the main window as the program joins it. Opening a folder stops at the hidden
/// path separator and an analysis at the hidden select text, so the jobs that need an analysed folder
/// begin behind it: Analysed builds the graph and tree as the analysis does after its query.
/// </summary>
public class JobTests : IDisposable {
	readonly GraphExplorerForm form = new GraphExplorerForm();
	readonly string folder = Path.Combine(Path.GetTempPath(), "011-" + Guid.NewGuid().ToString("N"));

	public JobTests() {
		Directory.CreateDirectory(folder);
		form.Show();
		Application.DoEvents();
	}

	public void Dispose() {
		Ui.Field<RadButtonElement>(form, "closeButton").Enabled = false;
		form.Dispose();
		AppState.Current = null;
		Directory.Delete(folder, true);
	}

	T Field<T>(string name) => Ui.Field<T>(form, name);
	void Click(string button) => Field<RadButtonElement>(button).PerformClick();
	RadTreeView Tree => Field<RadTreeView>("treeView");
	RadGridView Grid => Field<RadGridView>("recordsGrid");
	Smrf.NodeXL.Visualization.Wpf.NodeXLControl Graph => Field<Smrf.NodeXL.Visualization.Wpf.NodeXLControl>("graphControl");

	/// <summary>A record file: the given user_version (its kind) and a table of per-number records.</summary>
	internal static string RecordFile(string path, int kind, string table, params object[][] numbers) {
		using (var connection = new SQLiteConnection("Data Source=" + path)) {
			connection.Open();
			new SQLiteCommand("PRAGMA user_version = " + kind + "; CREATE TABLE [" + table + "] (Number TEXT, Label TEXT, Kind INTEGER)", connection).ExecuteNonQuery();
			foreach (var number in numbers) {
				var insert = new SQLiteCommand("INSERT INTO [" + table + "] VALUES (@n, @l, @k)", connection);
				insert.Parameters.AddWithValue("@n", number[0]);
				insert.Parameters.AddWithValue("@l", number[1]);
				insert.Parameters.AddWithValue("@k", number[2]);
				insert.ExecuteNonQuery();
			}
		}
		return path;
	}

	/// <summary>
	/// File A (own number 100) calls 200 twice and 300; file B (own number 400) calls 300. The graph
	/// and the tree are built as the analysis builds them: 300 is common to both files.
	/// </summary>
	Dictionary<string, IVertex> Analysed() {
		var graph = new Smrf.NodeXL.Core.Graph(GraphDirectedness.Undirected);
		var vertices = new Dictionary<string, IVertex>();
		Func<string, IVertex> vertex = name => {
			if (vertices.TryGetValue(name, out var found)) return found;
			var created = new Vertex() { Name = name, Tag = new VertexTag(EmptyAttributes.Instance) };
			created.SetValue(ReservedMetadataKeys.PerVertexLabel, name);
			created.SetValue(ReservedMetadataKeys.Visibility, VisibilityKeyValue.Filtered);
			graph.Vertices.Add(created);
			return vertices[name] = created;
		};
		var table = VertexRowSet.CreateTable();
		foreach (var call in new[] { "A 100 200", "A 100 200", "A 100 300", "B 400 300" }) {
			var parts = call.Split(' ');
			var row = table.Rows.Add(parts[0], parts[1], parts[2], DateTime.Today, DateTime.Today, 60, "", "", "", "", "", "", null, null);
			var edge = graph.Edges.Add(vertex(parts[1]), vertex(parts[2]));
			edge.Tag = row;
			edge.SetValue(ReservedMetadataKeys.Visibility, VisibilityKeyValue.Filtered);
		}
		VertexRowSet.TaggedVertices.Clear();
		VertexRowSet.TaggedVertices.AddRange(new[] { vertices["100"], vertices["400"] });
		Graph.Graph = graph;
		Tree.Nodes.Add("common").Nodes.Add("300").Tag = new VertexRowSet(vertices["300"], true, true);
		Tree.Nodes.Add("A").Nodes.Add("200").Tag = new VertexRowSet(vertices["200"], false, false);
		Field<RadGroupBox>("searchGroupBox").Enabled = true;
		Field<RadRibbonBarGroup>("exportGroup").Enabled = true;
		return vertices;
	}

	void Select(string number) => Tree.SelectedNode = Tree.TreeViewElement.GetNodes().First(n => n.Text == number);

	static void MouseDown(Control control, System.Drawing.PointF at) =>
		typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)at.X, (int)at.Y, 0) });

	[Fact]
	public void OpenFolderStopsAtTheHiddenPathSeparator() {
		RecordFile(Path.Combine(folder, "A.db"), 1, "1445845991", new object[] { "200", "Ann", 1 });
		// The folder dialog starts at the most recent folder of the history.
		File.WriteAllText(AppDefaults.RecentFolders, "[" + AppDefaults.RecentFoldersSetting + "]\n1=" + folder + "\n");
		var main = new GraphExplorerForm();
		try {
			main.Show();
			var seen = new List<string>();
			Ui.Answer(Ui.FolderDialog(), Ui.MessageBox(DialogResult.OK, seen.Add));
			Ui.Field<RadSplitButtonElement>(main, "openButton").PerformClick();
			Assert.Equal(new[] { "1445825159" }, seen);
			Assert.Null(AppState.Current);
			Assert.False(Ui.Field<RadButtonElement>(main, "closeButton").Enabled);
		} finally {
			main.Dispose();
			File.Delete(AppDefaults.RecentFolders);
		}
	}

	[Fact]
	public void AnalyseStopsAtTheHiddenSelectText() {
		var path = RecordFile(Path.Combine(folder, "A.db"), 1, "1445845991");
		AppState.Current = new FilterState(new List<WorkbookSource> { new WorkbookSource() { Name = "A", FilePath = path } });
		AppState.OptionsForm.Reset();
		Ui.Call(form, "SetLoadedState", true);
		Ui.Answer(Ui.Dialog<ImportOptionsForm>(f => Ui.Field<RadButton>(f, "okButton").PerformClick()));
		var error = Assert.Throws<SQLiteException>(() => Click("analyzeButton"));
		Assert.Contains("SelectRecords", error.Message);
	}

	[Fact]
	public void BrowseResultsShowsANumbersRowsAndFiltersThemByAClickedVertex() {
		var vertices = Analysed();
		Select("300");
		// 300 is a top-level entry: its calls, and the calls of 100 and 400 too.
		Assert.Equal(4, Grid.RowCount);
		Assert.Equal(VisibilityKeyValue.Visible, vertices["400"].GetValue(ReservedMetadataKeys.Visibility));
		var host = Field<Control>("graphHost");
		MouseDown(host, vertices["400"].Location);
		Assert.Equal(1, Grid.ChildRows.Count);
		MouseDown(host, new System.Drawing.PointF(1, 1));
		Assert.Equal(4, Grid.ChildRows.Count);
		Select("200");
		Assert.Equal(VisibilityKeyValue.Filtered, vertices["400"].GetValue(ReservedMetadataKeys.Visibility));
		Assert.Equal(2, Grid.RowCount);
	}

	[Fact]
	public void ChangeLayoutPlacesTheShownNumbersAgain() {
		var vertices = Analysed();
		Select("300");
		var before = vertices["300"].Location;
		var dropDown = Field<RadDropDownListElement>("layoutDropDown");
		dropDown.SelectedIndex = dropDown.Items.IndexOf(dropDown.Items.First(i => i.Value is Smrf.NodeXL.Layouts.GridLayout));
		Assert.IsType<Smrf.NodeXL.Layouts.GridLayout>(Graph.Layout);
		Assert.NotEqual(before, vertices["300"].Location);
	}

	[Fact]
	public void ExportGraphWritesThePictureAndTheSelectedTable() {
		Analysed();
		Select("300");
		var path = Path.Combine(folder, "graph.xlsx");
		Ui.Answer(Ui.FileDialog(path));
		Click("exportGraphButton");
		using (var package = new ExcelPackage(new FileInfo(path))) {
			Assert.Equal(new[] { "1445825837", "300" }, package.Workbook.Worksheets.Select(s => s.Name));
			Assert.Single(package.Workbook.Worksheets[1].Drawings);
			Assert.Equal("400", package.Workbook.Worksheets[2].Cells[3, 2].Text);
			Assert.Equal(5, package.Workbook.Worksheets[2].Dimension.End.Row);
		}
	}

	[Fact]
	public void ExportCheckedStopsAtTheHiddenRowFilter() {
		Analysed();
		Tree.TreeViewElement.GetNodes().First(n => n.Text == "300").Checked = true;
		Assert.True(Field<RadButtonElement>("exportCheckedButton").Enabled);
		Ui.Answer(Ui.FolderDialog());
		Assert.ThrowsAny<DataException>(() => Click("exportCheckedButton"));
	}

	[Fact]
	public void SearchCountsTheMatchingNumbersAndClearShowsAllAgain() {
		Analysed();
		var seen = new List<string>();
		var box = Field<RadTextBox>("searchTextBox");
		Ui.Type(box, "30");
		Assert.Equal("30", box.Text);
		Ui.Answer(Ui.MessageBox(DialogResult.OK, seen.Add));
		Ui.Press(Field<RadButton>("searchButton"));
		Ui.Press(Field<RadButton>("clearSearchButton"));
		Assert.Equal(string.Empty, Tree.Filter);
		Assert.Equal(2, Tree.TreeViewElement.GetNodes().Count(n => n.Tag != null));
		Ui.Type(box, "999");
		Ui.Answer(Ui.MessageBox(DialogResult.OK, seen.Add));
		Ui.Press(Field<RadButton>("searchButton"));
		Assert.Equal(new[] { "1445825709", "1445825672" }, seen);
	}

	[Fact]
	public void SettingsKeepTheExclusionList() {
		Ui.Answer(Ui.Dialog<SettingsForm>(f => {
			Ui.Field<RadCheckBox>(f, "enabledCheckBox").Checked = true;
			Ui.Field<RadTextBox>(f, "numbersTextBox").Lines = new[] { "200", " ", "300 " };
			Ui.Field<RadButton>(f, "okButton").PerformClick();
		}));
		Click("settingsButton");
		Assert.True(ImportSettings.ExclusionEnabled);
		Assert.Equal(new[] { "200", "300" }, ImportSettings.ExcludedNumbers);
		ImportSettings.ExclusionEnabled = false;
		ImportSettings.ExcludedNumbers.Clear();
	}

	[Fact]
	public void CloseFolderAsksThenClearsTheTreeAndTheFolder() {
		Analysed();
		AppState.Current = new FilterState(new List<WorkbookSource>());
		Ui.Call(form, "SetLoadedState", true);
		Field<RadLabelElement>("folderLabel").Text = folder;
		Ui.Answer(Ui.MessageBox(DialogResult.Cancel));
		Click("closeButton");
		Assert.NotNull(AppState.Current);
		Ui.Answer(Ui.MessageBox(DialogResult.OK));
		Click("closeButton");
		Assert.Null(AppState.Current);
		Assert.Empty(Tree.Nodes);
		Assert.Equal(string.Empty, Field<RadLabelElement>("folderLabel").Text);
		Assert.True(Field<RadSplitButtonElement>("openButton").Enabled);
	}
}
