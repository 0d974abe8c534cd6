using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Edits the place library, the Location table of Database\LatLongLibrary.accdb that the search
/// reads. Where the file cannot be read (no Access engine on this machine) the error is shown and
/// nothing can be saved.
/// </summary>
public sealed class EditDialog : RadForm
{
    private readonly RadGridView grid = new RadGridView { Dock = DockStyle.Fill };
    private readonly RadButton saveButton = new RadButton { Dock = DockStyle.Bottom };
    private readonly DataTable places = new DataTable("Location");
    private OleDbDataAdapter adapter;

    public EditDialog()
    {
        Size = new System.Drawing.Size(600, 450);
        Controls.Add(grid);
        Controls.Add(saveButton);
        saveButton.Click += SaveButton_Click;
        Load += EditDialog_Load;
    }

    private void EditDialog_Load(object sender, EventArgs e)
    {
        try
        {
            var path = Path.Combine(AppPaths.StartupPath, "Database", "LatLongLibrary.accdb");
            adapter = new OleDbDataAdapter("SELECT * FROM [Location]", "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path);
            adapter.Fill(places);
            grid.DataSource = places;
        }
        catch (Exception ex)
        {
            saveButton.Enabled = false;
            DialogHelper.ShowError(ex.Message);
        }
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        try
        {
            using (new OleDbCommandBuilder(adapter))
            {
                adapter.Update(places);
            }
        }
        catch (Exception ex)
        {
            DialogHelper.ShowError(ex.Message);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            adapter?.Dispose();
        }
        base.Dispose(disposing);
    }
}
