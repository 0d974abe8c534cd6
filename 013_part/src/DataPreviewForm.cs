using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Shows a table read-only, captioned with its display name (DataTableHelper.SetDisplayName). Modelled on
/// 012's DataTableViewForm; the second argument is that form's "history" switch (shaded row
/// pairs), which this tool's one caller leaves off, so it is not carried over.
/// </summary>
internal sealed class DataPreviewForm : RadForm {
	private readonly DataTable table;

	private readonly RadGridView grid = new RadGridView();

	public DataPreviewForm(DataTable table, bool isHistory) {
		this.table = table;
		grid.Dock = DockStyle.Fill;
		RadButton closeButton = new RadButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
		Controls.Add(grid);
		Controls.Add(closeButton);
		AcceptButton = closeButton;
		CancelButton = closeButton;
		ClientSize = new Size(800, 400);
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
		Load += (sender, e) => {
			Text = table.ExtendedProperties[DataTableHelper.NameProperty] as string;
			GridHelper.ApplyGridOptions(grid, new GridOptions { ShowFilter = true, AllowSort = true });
			grid.DataSource = table;
			grid.BestFitColumns(BestFitColumnMode.AllCells);
		};
	}
}
