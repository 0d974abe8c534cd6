using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Smrf.NodeXL.Algorithms;
using Smrf.NodeXL.Core;
using Smrf.NodeXL.Layouts;
using Smrf.NodeXL.Visualization.Wpf;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// A record file of the tests: a SQLite file made here, with the time range of its records.
/// </summary>
sealed class TestFile : FeatureBase {
	public TestFile(string path) : base(1, Path.GetFileName(path)) {
		FilePath = path;
		StartTime = new DateTime(2024, 3, 1, 8, 0, 0);
		EndTime = new DateTime(2024, 3, 2, 20, 0, 0);
		SQLiteConnection.CreateFile(path);
	}
}

/// <summary>
/// The jobs, run on the main window as the program joins it. Import stops at the hidden name of the
/// case folder's configuration file and Build at its hidden query, so the later jobs start from the
/// graph, components and tree that Build makes after its query, filled here by Fill the same way.
/// </summary>
public class JobTests : IDisposable {
	readonly GraphExplorerForm form = new GraphExplorerForm();
	readonly string folder = Path.Combine(Path.GetTempPath(), "012-" + Guid.NewGuid().ToString("N"));
	readonly List<string> seen = new List<string>();

	public JobTests() {
		Directory.CreateDirectory(folder);
		form.Show();
		Application.DoEvents();
	}

	public void Dispose() {
		AppLimits.CurrentPairing = null;
		form.Dispose();
		Directory.Delete(folder, true);
	}

	T Field<T>(string name) => Ui.Field<T>(form, name);
	void Click(string button) => Field<RadButtonElement>(button).PerformClick();
	RadTreeView Tree => Field<RadTreeView>("tree_mainFormComponents");
	RadGridView Grid => Field<RadGridView>("rgv_mainFormData");
	NodeXLControl Viz => Field<NodeXLControl>("_networkViz");
	RadTreeNode[] Leaves => Tree.Nodes.SelectMany(n => n.Nodes).ToArray();
	Func<Form, bool> Ok => Ui.MessageBox(DialogResult.OK, seen.Add);

	/// <summary>
	/// Opens a file set as Import does once the case folder is read.
	/// </summary>
	void Open() {
		AppLimits.CurrentPairing = new PairingResult(new List<FeatureBase> { new TestFile(Path.Combine(folder, "a.db")) });
		AppLimits.RangeDialog.Tag = null;
		AppLimits.RangeDialog.LoadRange();
		Ui.Call(form, "_functionResetNetworkCollection", true);
		Field<RadLabelElement>("rl_statusbarCurrentFile").Text = folder;
	}

	/// <summary>
	/// Builds the graph, its components and the tree from these calls (source, target, seconds after
	/// 9:00, call type), as Build does with the rows of its query: sources are flagged.
	/// </summary>
	void Fill(params (string from, string to, int second, string type)[] calls) {
		Open();
		DataTable table = VertexGroup.CreateTable();
		Graph graph = new Graph(GraphDirectedness.Directed);
		Dictionary<string, IVertex> byName = new Dictionary<string, IVertex>();
		IVertex Get(string name) {
			if (!byName.TryGetValue(name, out IVertex v)) {
				v = byName[name] = graph.Vertices.Add(new Vertex() { Name = name, Tag = new NodeState(KeyValueToken.Blank) });
				v.SetValue(ReservedMetadataKeys.Visibility, VisibilityKeyValue.Filtered);
			}
			return v;
		}
		foreach (var c in calls) {
			DateTime time = new DateTime(2024, 3, 1, 9, 0, c.second);
			DataRow row = table.Rows.Add("a.db", c.from, c.to, time, time, 30, c.type, "", "", "", "", "");
			IVertex source = Get(c.from);
			((NodeState)source.Tag).IsDirty = true;
			IEdge edge = graph.Edges.Add(source, Get(c.to));
			edge.Tag = row;
			edge.SetValue(ReservedMetadataKeys.Visibility, VisibilityKeyValue.Filtered);
		}
		VertexGroup[] groups = new ConnectedComponentCalculator().CalculateStronglyConnectedComponents(graph, true)
			.Select((c, i) => new VertexGroup(i + 1, c)).ToArray();
		Ui.SetField(form, "_networkComponentInfo", groups);
		Ui.SetField(form, "_networkVertices", graph.Vertices);
		RadTreeNode top = Tree.Nodes.Add("all");
		foreach (VertexGroup g in groups) top.Nodes.Add(g.Description).Tag = g;
		Viz.Graph = graph;
		Field<RadRibbonBarGroup>("rrg_menuHomeView").Enabled = Field<RadRibbonBarGroup>("rrg_menuHomeTools").Enabled = true;
		Field<RadGroupBox>("rgb_menuHomeToolsSearchVertexNameOrGuidGb").Enabled = true;
	}

	void FillTwoComponents() => Fill(("A", "B", 0, "Voice-Out"), ("B", "A", 1, "Voice-In"), ("C", "D", 5, "Sms-Out"), ("D", "E", 9, "Sms-Out"));

	VertexGroup Component(string vertex) => (VertexGroup)Leaves.First(n => ((VertexGroup)n.Tag).Vertices.Any(v => v.Name == vertex)).Tag;

	void Select(string vertex) => Tree.SelectedNode = Leaves.First(n => n.Tag == Component(vertex));

	[Fact]
	public void Import_StopsAtTheHiddenConfigurationFileName() {
		Ui.Answer(Ui.FolderDialog(), Ok);
		Field<RadSplitButtonElement>("rrb_menuHomeImport").DefaultItem.PerformClick();
		Assert.Equal(new[] { "1064342097" }, seen);
		Assert.Null(AppLimits.CurrentPairing);
		Assert.False(Field<RadButtonElement>("rrb_menuHomeCloseFile").Enabled);
	}

	/// <summary>
	/// A case folder laid out under the names the hidden strings give here (their digits): the
	/// configuration file lists one record file, and the groups file lists it under two groups.
	/// </summary>
	[Fact]
	public void Import_LoadsTheFolderAndAMemberOfTwoGroupsKeepsTheLast() {
		string dir = Path.Combine(folder, "case"), db = dir + "1064343582" + "a.db", name = Path.GetFileName(db);
		Directory.CreateDirectory(dir);
		File.WriteAllText(Path.Combine(dir, "1064342053"), "[1064344324]\n1064362625 = 9.1\n1064342068 = 0\n[1064342086]\n1064342090 = a.db\n");
		File.WriteAllText(dir + "1064343631", "[north]\n1 = " + name + "\n[south]\n1 = " + name + "\n");
		SQLiteConnection.CreateFile(db);
		using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + db)) {
			connection.Open();
			using (SQLiteCommand command = new SQLiteCommand("PRAGMA user_version = 1; CREATE TABLE [1064357196] ([1064355537] DATETIME); INSERT INTO [1064357196] VALUES (@t)", connection)) {
				command.Parameters.AddWithValue("@t", new DateTime(2024, 3, 1, 8, 0, 0));
				command.ExecuteNonQuery();
			}
		}
		Ui.Answer(Ok, Ui.Dialog<DateRangeDialog>(f => Ui.Field<RadButton>(f, "okButton").PerformClick()));
		SQLiteException stop = Assert.Throws<SQLiteException>(() => Ui.Call(form, "_eventHandler_dataOverridesCompleted", null, new TextEventArgs(dir)));
		Assert.Contains("1064343998", stop.Message);
		Assert.Equal(new[] { "1064343645" }, seen);
		Assert.True(AppLimits.CurrentPairing.HasGroups);
		Assert.Equal(new Dictionary<string, string> { { name, "south" } }, AppLimits.CurrentPairing.GroupByName);
	}

	[Fact]
	public void Build_StopsAtTheHiddenQuery() {
		Open();
		Ui.Answer(Ui.Dialog<DateRangeDialog>(f => Ui.Field<RadButton>(f, "okButton").PerformClick()));
		SQLiteException stop = Assert.Throws<SQLiteException>(() => Click("rrb_menuHomeNetworkCurateEntities"));
		Assert.Contains("1064343998", stop.Message);
		Assert.IsType<SessionRecord>(AppLimits.RangeDialog.Tag);
	}

	[Fact]
	public void Browse_ShowsTheComponentsRowsAndFiltersOnAClickedVertex() {
		FillTwoComponents();
		Select("E");
		Assert.Equal(2, Grid.RowCount);
		Assert.Equal("3", Field<RadLabelElement>("rl_statusbarSelectedComponentNumber").Text);
		Assert.All(Component("E").Vertices, v => Assert.Equal(VisibilityKeyValue.Visible, ((Vertex)v).GetValue(ReservedMetadataKeys.Visibility)));
		Ui.Call(form, "_networkViz_VertexClick", Viz, new VertexEventArgs(Component("E").Vertices.First(v => v.Name == "E")));
		Assert.Single(Grid.ChildRows);
		Ui.Call(form, "_networkViz_GraphMouseDownOutsideVertex", Viz, new GraphMouseButtonEventArgs());
		Assert.Equal(2, Grid.ChildRows.Count);
		Tree.SelectedNode = Tree.Nodes[0];
		Assert.Equal(2, Grid.RowCount);
		Leaves[0].Checked = true;
		Assert.True(Field<RadButtonElement>("rrb_menuHomeExportSelectedComponent").Enabled);
	}

	[Fact]
	public void Layout_AppliesTheChosenLayout() {
		FillTwoComponents();
		Select("A");
		Field<RadDropDownListElement>("rddlb_menuHomeOrderComponentsLayout").SelectedIndex = 5;
		Assert.IsType<SpiralLayout>(Viz.Layout);
	}

	[Fact]
	public void Search_KeepsComponentsWithTheNameAndFlaggedOnlyKeepsAllFlagged() {
		FillTwoComponents();
		RadTextBox box = Field<RadTextBox>("rtb_menuHomeToolsSearchVertexNameOrGuidTextbox");
		Ui.Type(box, "E");
		Assert.Equal("E", box.Text);
		Ui.Answer(Ok);
		Ui.Press(Field<RadButton>("rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton"));
		Assert.Equal(new[] { Component("E") }, Tree.TreeViewElement.GetNodes().Where(n => n.Tag != null).Select(n => n.Tag));
		Assert.Equal("1" + "1064343898", seen.Last());
		Ui.Answer(Ok);
		Ui.Press(Field<RadButton>("rrb_menuHomeToolsSearchVertexNameOrGuidResetButton"));
		Ui.Answer(Ok);
		Field<RadCheckBox>("rcb_menuHomeViewShowComponentsSmallerThanAThreshold").Checked = true;
		Assert.Equal(new[] { Component("A") }, Tree.TreeViewElement.GetNodes().Where(n => n.Tag != null).Select(n => n.Tag));
	}

	[Fact]
	public void VertexSummary_ListsEveryVertexAndItsExportStopsAtTheHiddenFileFilter() {
		FillTwoComponents();
		DataTable summary = null;
		Exception stop = null;
		Ui.Answer(
			Ui.Dialog<DataTableViewForm>(f => { summary = Ui.Field<DataTable>(f, "mDataTable"); f.BeginInvoke((Action)(() => Ui.Field<RadButton>(f, "btOK").PerformClick())); }),
			Ui.Dialog<ExportOptionsForm>(f => { try { Ui.Field<RadButton>(f, "m_radButtonOKButton").PerformClick(); } catch (Exception x) { stop = x; } f.Close(); }),
			Ui.Dialog<DataTableViewForm>(f => f.Close()));
		Click("rrb_menuHomeToolsVertexSummary");
		Assert.Equal(new[] { "A", "B", "C", "D", "E" }, summary.Rows.Cast<DataRow>().Select(r => (string)r[0]).OrderBy(n => n));
		Assert.Equal(new[] { 1, 1, 2, 2, 2 }, summary.Rows.Cast<DataRow>().Select(r => (int)r[5]).OrderBy(n => n));
		Assert.Equal(4, summary.Rows.Cast<DataRow>().Count(r => (string)r[3] == "1064367529"));
		Assert.IsType<ArgumentException>(stop);
	}

	[Fact]
	public void Tampering_FindsNoPairWithoutTheHiddenCallTypes() {
		FillTwoComponents();
		Ui.Answer(Ok);
		Click("rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis");
		Assert.Equal(new[] { "1064344208" }, seen);
	}

	[Fact]
	public void SameGroup_NeedsGroupsThenFindsNoPairWithoutTheHiddenCallTypes() {
		FillTwoComponents();
		Ui.Answer(Ok, Ok);
		Click("rrb_menuHomeToolsCCLCoverageTidyRecords");
		AppLimits.CurrentPairing.HasGroups = true;
		AppLimits.CurrentPairing.GroupByName = new Dictionary<string, string> { { "a.db", "north" } };
		Click("rrb_menuHomeToolsCCLCoverageTidyRecords");
		Assert.Equal(new[] { "1064344232", "1064344208" }, seen);
	}

	[Fact]
	public void Duplicates_NeedTwoGroupsThenFindNoPairWithoutTheHiddenCallTypes() {
		FillTwoComponents();
		Ui.Answer(Ok, Ok);
		Click("rrb_menuHomeToolsDuplicatePermutationTool");
		string groups = Path.Combine(folder, "groups.ini");
		File.WriteAllText(groups, "[north]\n1 = a.db\n[south]\n1 = a.db\n");
		Assert.True(AppLimits.CurrentPairing.Cursor.Load(groups, AppLimits.CurrentPairing.Features));
		Click("rrb_menuHomeToolsDuplicatePermutationTool");
		Assert.Equal(new[] { "1064344300", "1064344208" }, seen);
	}

	[Fact]
	public void Snapshot_StopsAtTheHiddenFileFilter() {
		FillTwoComponents();
		Select("A");
		Assert.Throws<ArgumentException>(() => Click("rrb_menuHomeViewSnapshotComponent"));
	}

	[Fact]
	public void ExportChecked_WritesTheComponentsWorkbookAndTheSummary() {
		FillTwoComponents();
		Leaves[0].Checked = Leaves[1].Checked = true;
		Ui.Answer(Ui.FolderDialog(), Ui.Dialog<ExcelExportDialog>(f => Ui.Field<RadButton>(f, "okButton").PerformClick()));
		Click("rrb_menuHomeExportSelectedComponent");
		Assert.True(File.Exists(Path.Combine(folder, "1064344487" + "1064355207")));
		Assert.True(File.Exists(Path.Combine(folder, "1064345361")));
	}

	[Fact]
	public void Close_AsksThenEmptiesTheWindow() {
		FillTwoComponents();
		Ui.Answer(Ui.MessageBox(DialogResult.OK, seen.Add));
		Click("rrb_menuHomeCloseFile");
		Assert.Equal(new[] { "1064343677" }, seen);
		Assert.Null(AppLimits.CurrentPairing);
		Assert.Empty(Tree.Nodes);
		Assert.True(Field<RadSplitButtonElement>("rrb_menuHomeImport").Enabled);
	}

	[Fact]
	public void About_ShowsTheAssemblyTitleAndVersion() {
		string title = null;
		Ui.Answer(Ui.Dialog<AboutForm>(f => { title = Ui.Field<RadLabel>(f, "productNameLabel").Text; f.Close(); }));
		Click("rrb_menuHomeHelpAbout");
		Assert.Equal("012_part", title);
	}
}
