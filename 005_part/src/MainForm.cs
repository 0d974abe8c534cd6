using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;

/// <summary>
/// The tool's main window is not in the repository; this plain one does its part: it opens the
/// login settings, applies the column rules to a CSV table the user picks, drives the portal page
/// and shows the size of the id-to-name map.
/// </summary>
internal sealed class MainForm : Form
{
	private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };
	private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 24 };
	private LoginAutomation portal;

	public MainForm()
	{
		Text = "005_part";
		Width = 800;
		Height = 500;
		FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
		buttons.Controls.Add(Button("settingsButton", "Login settings...", (s, e) => new SettingsForm().ShowDialog(this)));
		buttons.Controls.Add(Button("rulesButton", "Apply column rules...", ApplyRulesClick));
		buttons.Controls.Add(Button("loginButton", "Log in", (s, e) => OnPortal(() => "Log in: " + Portal.CheckCredentials())));
		buttons.Controls.Add(Button("uploadButton", "Upload numbers...", UploadClick));
		buttons.Controls.Add(Button("closeButton", "Close portal page", (s, e) => OnPortal(() => { Portal.CloseBrowser(); return "Portal page closed"; })));
		buttons.Controls.Add(Button("namesButton", "Id names", (s, e) => status.Text = IdNameLookup.IdToName.Count + " id names"));
		Controls.Add(grid);
		Controls.Add(buttons);
		Controls.Add(status);
	}

	private LoginAutomation Portal => portal ?? (portal = new LoginAutomation());

	private static Button Button(string name, string text, EventHandler click)
	{
		Button button = new Button { Name = name, Text = text, AutoSize = true };
		button.Click += click;
		return button;
	}

	private string PickFile(string filter)
	{
		using (OpenFileDialog dialog = new OpenFileDialog { Filter = filter })
			return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
	}

	private void ApplyRulesClick(object sender, EventArgs e)
	{
		string path = PickFile("CSV files|*.csv|All files|*.*");
		if (path != null)
			ShowTable(ReadCsv(path));
	}

	internal void ShowTable(DataTable table)
	{
		bool applied = ColumnRuleProcessor.ApplyRules(table);
		grid.DataSource = table;
		status.Text = applied ? "A column rule was applied" : "No column rule fits this table";
	}

	/// <summary>
	/// The first line names the columns; every cell is a string.
	/// </summary>
	internal static DataTable ReadCsv(string path)
	{
		DataTable table = new DataTable(Path.GetFileNameWithoutExtension(path));
		string[] lines = File.ReadAllLines(path).Where(line => line.Length != 0).ToArray();
		foreach (string name in lines.Length == 0 ? new string[0] : lines[0].Split(','))
			table.Columns.Add(name, typeof(string));
		foreach (string line in lines.Skip(1))
			table.Rows.Add(line.Split(',').Take(table.Columns.Count).Cast<object>().ToArray());
		foreach (DataRow row in table.Rows)
			foreach (DataColumn column in table.Columns)
				if (row.IsNull(column))
					row[column] = string.Empty;
		return table;
	}

	private void UploadClick(object sender, EventArgs e)
	{
		string path = PickFile("Text files|*.txt|All files|*.*");
		if (path == null)
			return;
		HashSet<string> numbers = new HashSet<string>(File.ReadAllLines(path).Select(line => line.Trim()).Where(line => line.Length != 0));
		OnPortal(() =>
		{
			int result = Portal.DownloadUnparsableData(numbers, out Dictionary<string, AccountInfo> accounts);
			grid.DataSource = accounts?.Select(a => new { Id = a.Key, a.Value.col, a.Value.com, a.Value.con }).ToList();
			return "Upload: " + result;
		});
	}

	/// <summary>
	/// Runs a portal step and shows its result, or the browser's error.
	/// </summary>
	private void OnPortal(Func<string> step)
	{
		try
		{
			status.Text = step();
		}
		catch (WebDriverException ex)
		{
			status.Text = ex.Message;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
			portal?.Dispose();
		base.Dispose(disposing);
	}
}
