/*
 * Shows a dialog with a fixed splitter: the upper panel holds an editable, non-resizable grid
 * bound to a two-column table built on load. The lower panel's button closes the form through its
 * Cancel dialog result.
 */
using System;
using System.Data;
using Telerik.WinControls.UI;

public sealed partial class SplitGridForm : RadForm
{
    public SplitGridForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Load "radGridView1" with a fixed two-column list.
    /// </summary>
    private void SplitGridForm_Load(object sender, EventArgs e)
    {
        this.radSplitContainer1.SplitPanels[0].FixSplitPanelHeight();  // So we can set the FIXED splitter.
        this.radSplitContainer1.Splitters[0].Fixed = true;

        this.radGridView1.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

        GridHelper.Configure(this.radGridView1,
            new GridOptions { IsReadOnly = false, AllowResize = false });

        DataTable dataTable = new DataTable();
        DataRowCollection rows = dataTable.Rows;
        DataColumnCollection columns = dataTable.Columns;

        columns.Add("Index");
        columns.Add("Text");

        // Eight rows are added. Only the first row's Text cell has text; every other cell,
        // including each Index cell, is an empty string.
        rows.Add(new object[] { "", "Rename Qlik Report Datafile" });
        rows.Add(new object[] { "", "" });
        rows.Add(new object[] { "", "" });
        rows.Add(new object[] { "", "" });
        rows.Add(new object[] { "", "" });
        rows.Add(new object[] { "", "" });
        rows.Add(new object[] { "", "" });
        rows.Add(new object[] { "", "" });

        this.radGridView1.DataSource = dataTable;
        // Columns are fitted after binding, once the displayed cells exist.
        this.radGridView1.BestFitColumns(BestFitColumnMode.DisplayedCells);
    }

    // The form closes through its DialogResult and CancelButton.
    private void OkButton_Click(object sender, EventArgs e)
    {
    }
}
