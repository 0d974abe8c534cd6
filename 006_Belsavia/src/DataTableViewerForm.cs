using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Shows a table in a grid that filters and sorts (after 012's DataTableViewForm): the caption is
/// the table's label (the "SetIndex" extended property) and a label counts the rows shown.
/// </summary>
internal sealed class DataTableViewerForm : RadForm
{
	private readonly DataTable table;
	private RadGridView grid;
	private RadLabel countLabel;
	private RadButton closeButton;

	/// <summary>
	/// The flag is 012's history shading; every caller here passes false.
	/// </summary>
	public DataTableViewerForm(DataTable table, bool isHistory)
	{
		InitializeComponent();
		this.table = table;
	}

	private void OnLoad(object sender, EventArgs e)
	{
		Text = Convert.ToString(table.ExtendedProperties["SetIndex"]);
		GridHelper.Configure(grid, new GridOptions { ShowFilter = true, AllowSort = true });
		grid.DataSource = table;
		grid.BestFitColumns(BestFitColumnMode.AllCells);
		ShowCount();
	}

	private void ShowCount()
	{
		countLabel.Text = grid.ChildRows.Count + " / " + table.Rows.Count;
	}

	private void InitializeComponent()
	{
		grid = new RadGridView();
		countLabel = new RadLabel();
		closeButton = new RadButton();
		SuspendLayout();
		grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		grid.Location = new Point(12, 15);
		grid.Size = new Size(928, 545);
		grid.FilterChanged += (sender, e) => ShowCount();
		countLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		countLabel.Location = new Point(12, 577);
		closeButton.Anchor = AnchorStyles.Bottom;
		closeButton.DialogResult = DialogResult.OK;
		closeButton.Location = new Point(446, 574);
		closeButton.Size = new Size(60, 24);
		AcceptButton = closeButton;
		CancelButton = closeButton;
		ClientSize = new Size(952, 610);
		Controls.Add(countLabel);
		Controls.Add(grid);
		Controls.Add(closeButton);
		MinimizeBox = false;
		MinimumSize = new Size(800, 600);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Load += OnLoad;
		ResumeLayout(false);
	}
}
