using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Smrf.NodeXL.Core;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The rules the jobs rest on: the query conditions, reading folders, a number's
/// part of the graph, the reused options dialog and the export dialog behind the row-filter stop.
/// </summary>
public class RuleTests : IDisposable {
	readonly string folder = Path.Combine(Path.GetTempPath(), "011r-" + Guid.NewGuid().ToString("N"));

	public RuleTests() {
		Directory.CreateDirectory(folder);
	}

	public void Dispose() {
		Directory.Delete(folder, true);
	}

	[Fact]
	public void FiltersJoinTheActiveConditionsAsSql() {
		var start = new DateTime(2024, 1, 2, 3, 4, 5);
		Assert.Equal("([TimeColumn] >= '2024-01-02 03:04:05') AND ([7] >= 5)",
			FilterFormatter.Format(new List<FilterBase> { new DateRangeFilter(start, null), new ComparisonFilter("7", "5", "0", false) }));
		Assert.Equal("(NOT (([7] >= 5) AND ([7] <= 9)))", FilterFormatter.Format(new List<FilterBase> { new ComparisonFilter("7", "5", "9", true) }));
		Assert.Equal(string.Empty, FilterFormatter.Format(new List<FilterBase> { new DateRangeFilter(null, null), new ComparisonFilter("7", "0", "0", false) }));
	}

	[Fact]
	public void AFolderListsItsFilesOrShowsWhyNot() {
		File.WriteAllText(Path.Combine(folder, "b.db"), "");
		File.WriteAllText(Path.Combine(folder, "A.db"), "");
		Assert.True(ParsedName.TryParse(folder + Path.DirectorySeparatorChar, out var parsed, true));
		Assert.Equal(folder, parsed.Folder);
		Assert.Equal(new[] { "A.db", "b.db" }, parsed.FileNames);
		var seen = new List<string>();
		MessageService.Initialize();
		Ui.Answer(Ui.MessageBox(DialogResult.OK, seen.Add));
		Assert.False(ParsedName.TryParse(Path.Combine(folder, "gone"), out parsed, true));
		Assert.Single(seen);
	}

	/// <summary>
	/// Owners 100 and 400 call each other; 100 calls 300 and 200, 400 calls 300.
	/// </summary>
	[Fact]
	public void ANumbersPartGrowsForGroupEntriesAndSharedNumbers() {
		var graph = new Graph(GraphDirectedness.Undirected);
		var v = new[] { "100", "200", "300", "400" }.ToDictionary(n => n, n => graph.Vertices.Add(new Vertex() { Name = n }));
		var table = VertexRowSet.CreateTable();
		foreach (var pair in new[] { "100 400", "100 300", "100 200", "400 300" }) {
			var ends = pair.Split(' ');
			graph.Edges.Add(v[ends[0]], v[ends[1]]).Tag = table.Rows.Add("A", ends[0], ends[1], DateTime.Today, DateTime.Today, 1, "", "", "", "", "", "", null, null);
		}
		VertexRowSet.TaggedVertices.Clear();
		VertexRowSet.TaggedVertices.AddRange(new[] { v["100"], v["400"] });
		Assert.Equal(3, new VertexRowSet(v["300"], false, true).RowCount());
		var own = new VertexRowSet(v["200"], false, false).GetTable();
		Assert.Equal("200", own.TableName);
		Assert.Equal(new object[] { "A", "100", "200" }, own.Rows[0].ItemArray.Take(3));
	}

	[Fact]
	public void TheOptionsDialogIsShownAgainAfterAClose() {
		AppState.Current = new FilterState(new List<WorkbookSource>());
		var dialog = new ImportOptionsForm();
		try {
			dialog.Reset();
			Ui.Answer(Ui.Dialog<ImportOptionsForm>(f => f.Close()));
			Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
			Ui.Answer(Ui.Dialog<ImportOptionsForm>(f => {
				Ui.Field<RadSpinEditor>(f, "minimumEditor").Value = 5;
				Ui.Field<RadButton>(f, "okButton").PerformClick();
			}));
			Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			var options = (ImportOptions)dialog.Tag;
			Assert.Equal(5, options.MinimumValue);
			Assert.Equal(AppState.Current.StartDate, options.StartDate);
			Assert.True(options.UseExclusionList);
		} finally {
			dialog.Dispose();
			AppState.Current = null;
		}
	}

	[Fact]
	public void TheExportDialogWritesOneWorkbookOrOnePerTable() {
		var tables = new[] { "200", "300" }.Select(n => { var t = VertexRowSet.CreateTable(); t.TableName = n; return t; }).ToList();
		var batch = new ImportBatch() { Tables = tables, Title = "t", Source = folder, Target = "all" };
		foreach (var perTable in new[] { false, true }) {
			using (var dialog = new ExportForm(batch, null)) {
				Ui.Answer(Ui.Dialog<ExportForm>(f => {
					Ui.Field<RadCheckBox>(f, "perTableCheckBox").Checked = perTable;
					Ui.Field<RadButton>(f, "okButton").PerformClick();
				}));
				Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			}
		}
		using (var package = new ExcelPackage(new FileInfo(Path.Combine(folder, "all.xlsx"))))
			Assert.Equal(new[] { "200", "300" }, package.Workbook.Worksheets.Select(s => s.Name));
		Assert.True(File.Exists(Path.Combine(folder, "200.xlsx")) && File.Exists(Path.Combine(folder, "300.xlsx")));
	}
}
