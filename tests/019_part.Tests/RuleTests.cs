using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The rules and error paths the jobs rest on.
/// </summary>
public class RuleTests {
	sealed class Log : TraceListener {
		public readonly List<string> Lines = new List<string>();
		public override void Write(string message) { }
		public override void WriteLine(string message) => Lines.Add(message);
	}

	[Fact]
	public void EditDeleteAndExport_RefuseWithoutTheirRows() => Ui.Run(() => {
		MainForm f = JobTests.Opened(Ui.NewDb(JobTests.Ann, JobTests.Bob));
		JobTests.Grid(f).CurrentRow = null;
		JobTests.Grid(f).FilterDescriptors.Add("City", FilterOperator.IsEqualTo, "Nowhere");
		Ui.Answer(Ui.Ok, Ui.Ok, Ui.Ok);
		JobTests.Click(f, "EditSuspectElement");
		JobTests.Click(f, "DeleteSuspectElement");
		JobTests.Click(f, "exportGridElement");
		Assert.Equal(new[] { "MessageBoxForm: 622056714", "MessageBoxForm: 622056876", "MessageBoxForm: 622056224" }, Ui.Seen);
		Assert.Equal(2, Ui.Get<DataTable>(f, "gridTable").Rows.Count);
	});

	/// <summary>
	/// Behind the stop: the grid's columns carry the names the dialog writes to.
	/// </summary>
	[Fact]
	public void BulkSet_BlankErasesTextReplacesEmptyKeeps() => Ui.Run(() => {
		DataTable table = new DataTable();
		foreach (string c in new[] { StringTable.ColumnFirst, StringTable.ColumnMiddle, StringTable.ColumnLast, StringTable.ColumnSpouse }) table.Columns.Add(c);
		table.Rows.Add("Ann", "M", "Lee", "Sam");
		table.Rows.Add("Bob", "N", "Ray", "Sue");
		Form host = new Form();
		RadGridView grid = new RadGridView() { Dock = DockStyle.Fill };
		host.Controls.Add(grid);
		host.Show();
		grid.DataSource = table;
		grid.CurrentRow = grid.Rows[0];
		AppState.mainGrid = grid;
		bool okAtFirst = true;
		Ui.Answer(d => {
			Dictionary<string, RadTextBox> boxes = Ui.All<RadTextBox>(d).ToDictionary(t => t.Name);
			okAtFirst = ((RadButton)d.AcceptButton).Enabled;
			boxes[StringTable.NameTextBoxNewFirst].Text = "  Zed ";
			boxes[StringTable.NameTextBoxNewLast].Text = "   ";
			Ui.All<RadRadioButton>(d).Single(r => r.Name == StringTable.NameRadioButton3).IsChecked = true;
			JobTests.Accept(d);
		});
		Log log = new Log();
		Trace.Listeners.Add(log);
		try {
			using (FilterDialog dialog = new FilterDialog()) Assert.Equal(DialogResult.OK, dialog.ShowDialog());
		} finally {
			Trace.Listeners.Remove(log);
		}
		Assert.False(okAtFirst);
		Assert.Equal(new object[] { "Zed", "M", "", "Sam" }, table.Rows[0].ItemArray);
		Assert.Equal(new object[] { "Zed", "N", "", "Sue" }, table.Rows[1].ItemArray);
		Assert.Equal(new[] { "2" + StringTable.MessageEditMultipleUpdated }, log.Lines);
	});

	/// <summary>
	/// Behind the stop: the CSV headers are the names the accessor gives.
	/// </summary>
	[Fact]
	public void Import_NeedsANameColumnAndSkipsRowsWithoutNames() => Ui.Run(() => {
		MainForm f = JobTests.Opened(Ui.NewDb(JobTests.Ann));
		string noNames = Path.Combine(Ui.Dir, Guid.NewGuid().ToString("N") + ".csv");
		File.WriteAllText(noNames, StringTable.Get(622043792) + "\n555-0102\n");
		string csv = Path.Combine(Ui.Dir, Guid.NewGuid().ToString("N") + ".csv");
		File.WriteAllText(csv, string.Join(",", StringTable.Get(622036679), StringTable.Get(622036238), StringTable.Get(622043792)) + "\nCy,Doe,\" 555-0102   555-0103 \"\n,,555-0104\n");
		Ui.Answer(Ui.Pick(noNames), Ui.Ok, Ui.Pick(csv), Ui.Ok);
		JobTests.Click(f, "importCSVFileElement");
		JobTests.Click(f, "importCSVFileElement");
		Assert.Equal("MessageBoxForm: 622056461", Ui.Seen[1]);
		Assert.Equal("MessageBoxForm: 622056616", Ui.Seen[3]);
		DataTable table = Ui.Get<DataTable>(f, "gridTable");
		Assert.Equal(2, table.Rows.Count);
		Assert.Equal(new object[] { "Cy", "Doe", "", "", "", "555-0102 555-0103" }, table.Rows[1].ItemArray.Skip(1));
		Assert.True(JobTests.Button(f, "SaveDatabaseElement").Enabled);
	});
}
