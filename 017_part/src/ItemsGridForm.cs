/*
 * Shows the SQLite table vmmmake in an editable Telerik grid and writes each edit to the database
 * at once. On Load it builds parameterized insert, update and delete commands, opens the
 * connection and fills a DataTable. It then binds the table, and only after that hooks its row
 * events and enables the buttons. If the file is missing or opening or filling fails, Load returns
 * early with those buttons still disabled. Deletes reach the database only after the user
 * confirms.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

public sealed class ItemsGridForm : RadForm
{
    private DataTable table;
    /// <summary>
    /// All three commands are built once in Load and reused; each handler only resets parameter
    /// values before executing.
    /// </summary>
    private SQLiteCommand insertCommand;

    private SQLiteCommand updateCommand;

    private SQLiteCommand deleteCommand;

    /// <summary>
    /// Created unopened; Load sets its connection string from AppPaths.DatabaseFilePath.
    /// </summary>
    private SQLiteConnection connection = new SQLiteConnection();

    public ItemsGridForm()
    {
        InitializeComponent();
    }

    private void DeleteButton_Click(object sender, EventArgs e)
    {
        gridVmmmake.GridNavigator.DeleteSelectedRows();
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void SelectFirstRow_Click(object sender, EventArgs e)
    {
        gridVmmmake.GridNavigator.SelectFirstRow();
    }

    private void SelectLastRow_Click(object sender, EventArgs e)
    {
        gridVmmmake.GridNavigator.SelectLastRow();
    }

    /// <summary>
    /// On any exception this returns false, with tbl holding the empty new DataTable rather than
    /// null; Load then stops before binding.
    /// </summary>
    private bool TryFillTable(string cmd, out DataTable tbl)
    {
        tbl = new DataTable();
        try
        {
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd, connection))
            {
                adapter.Fill(tbl);
            }
            return true;
        }
        catch
        {
            return false;
        }
    }

    private void Table_RowDeleting(object sender, DataRowChangeEventArgs e)
    {
        // RowDeleting fires before the row is removed, so its id can still be read to delete the
        // database row.
        deleteCommand.Parameters["@id"].Value = e.Row["id"];
        deleteCommand.ExecuteNonQuery();
    }

    private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
    {
        switch (e.Action)
        {
            case DataRowAction.Add:
                try
                {
                    insertCommand.Parameters["@make_cd"].Value = e.Row["make_cd"];
                    insertCommand.Parameters["@make_desc"].Value = e.Row["make_desc"];
                    insertCommand.Parameters["@text"].Value = e.Row["text"];
                    insertCommand.Parameters["@value"].Value = e.Row["value"];
                    insertCommand.Parameters["@fs"].Value = e.Row["fs"];
                    insertCommand.ExecuteNonQuery();
                    // LastInsertRowId gives the key SQLite assigned, stored so that later updates
                    // and deletes of this row can match it.
                    e.Row["id"] = connection.LastInsertRowId;
                }
                catch (Exception error)
                {
                    // A failed insert is only reported, and the row remains in the DataTable.
                    MessageBox.Show(error.Message);
                }

                break;
            case DataRowAction.Change:
                try
                {
                    updateCommand.Parameters["@make_cd"].Value = e.Row["make_cd"];
                    updateCommand.Parameters["@make_desc"].Value = e.Row["make_desc"];
                    updateCommand.Parameters["@text"].Value = e.Row["text"];
                    updateCommand.Parameters["@value"].Value = e.Row["value"];
                    updateCommand.Parameters["@fs"].Value = e.Row["fs"];
                    updateCommand.Parameters["@id"].Value = e.Row["id"];
                    updateCommand.ExecuteNonQuery();
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message);
                }

                break;
        }
    }

    private void Grid_UserDeletingRow(object sender, GridViewRowCancelEventArgs e)
    {
        // No is the default button, so pressing Enter keeps the record; cancelling stops the grid
        // deletion, so RowDeleting and the SQL DELETE never run.
        if (MessageBox.Show("Are you sure you want to delete the current record?   ", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
            e.Cancel = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Besides layout, this hides the id column, fills new rows with empty strings, and attaches
    /// the Load handler that does all database setup.
    /// </summary>
    private void InitializeComponent()
    {
        btnLast = new RadButton();
        btnNext = new RadButton();
        btnOK = new RadButton();
        btnDelete = new RadButton();
        btnAdd = new RadButton();
        gridVmmmake = new RadGridView();
        ((System.ComponentModel.ISupportInitialize)btnLast).BeginInit();
        ((System.ComponentModel.ISupportInitialize)btnNext).BeginInit();
        ((System.ComponentModel.ISupportInitialize)btnOK).BeginInit();
        ((System.ComponentModel.ISupportInitialize)btnDelete).BeginInit();
        ((System.ComponentModel.ISupportInitialize)btnAdd).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridVmmmake).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridVmmmake.MasterTemplate).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        SuspendLayout();
        // 
        // btnLast
        // 
        btnLast.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnLast.Enabled = false;
        btnLast.Location = new System.Drawing.Point(966, 534);
        btnLast.Name = "btnLast";
        btnLast.Size = new System.Drawing.Size(50, 25);
        btnLast.TabIndex = 4;
        btnLast.Text = ">>";
        btnLast.Click += new EventHandler(SelectLastRow_Click);
        // 
        // btnNext
        // 
        btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnNext.Enabled = false;
        btnNext.Location = new System.Drawing.Point(916, 534);
        btnNext.Name = "btnNext";
        btnNext.Size = new System.Drawing.Size(50, 25);
        btnNext.TabIndex = 3;
        btnNext.Text = ">";
        btnNext.Click += new EventHandler((object a, EventArgs b) => { gridVmmmake.GridNavigator.SelectNextRow(1); });
        // 
        // btnOK
        // 
        btnOK.Anchor = AnchorStyles.Bottom;
        btnOK.DialogResult = DialogResult.OK;
        btnOK.Location = new System.Drawing.Point(569, 535);
        btnOK.Name = "btnOK";
        btnOK.Size = new System.Drawing.Size(70, 24);
        btnOK.TabIndex = 2;
        btnOK.Text = "Close";
        btnOK.Click += new EventHandler(CloseButton_Click);
        // 
        // btnDelete
        // 
        btnDelete.Anchor = AnchorStyles.Bottom;
        btnDelete.Enabled = false;
        btnDelete.Location = new System.Drawing.Point(451, 535);
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new System.Drawing.Size(70, 24);
        btnDelete.TabIndex = 1;
        btnDelete.Text = "Delete";
        btnDelete.Click += new EventHandler(DeleteButton_Click);
        // 
        // btnAdd
        // 
        btnAdd.Anchor = AnchorStyles.Bottom;
        btnAdd.Enabled = false;
        btnAdd.Location = new System.Drawing.Point(375, 535);
        btnAdd.Name = "btnAdd";
        btnAdd.Size = new System.Drawing.Size(70, 24);
        btnAdd.TabIndex = 0;
        btnAdd.Text = "Add New";
        btnAdd.Click += new EventHandler((object a, EventArgs b) =>
        {
            gridVmmmake.MasterView.TableAddNewRow.Cells["make_cd"].BeginEdit();
        });
        // 
        // gridVmmmake
        // 
        gridVmmmake.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gridVmmmake.EnableFastScrolling = true;
        gridVmmmake.Location = new System.Drawing.Point(0, 3);
        gridVmmmake.MasterTemplate.AddNewRowPosition = SystemRowPosition.Bottom;
        gridVmmmake.MasterTemplate.AllowDragToGroup = false;
        gridVmmmake.MasterTemplate.AllowRowResize = false;
        gridVmmmake.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
        gridVmmmake.MasterTemplate.EnableAlternatingRowColor = true;
        gridVmmmake.MasterTemplate.EnableFiltering = true;
        gridVmmmake.MasterTemplate.ShowFilteringRow = false;
        gridVmmmake.MasterTemplate.ShowHeaderCellButtons = true;
        gridVmmmake.Name = "gridVMmake";
        gridVmmmake.ShowGroupPanel = false;
        gridVmmmake.ShowHeaderCellButtons = true;
        gridVmmmake.Size = new System.Drawing.Size(1016, 520);
        gridVmmmake.TabIndex = 5;
        gridVmmmake.Text = "radGridView1";
        gridVmmmake.UserDeletingRow += new GridViewRowCancelEventHandler(Grid_UserDeletingRow);
        gridVmmmake.DefaultValuesNeeded += new GridViewRowEventHandler((object a, GridViewRowEventArgs b) =>
        {
            b.Row.Cells["make_cd"].Value = string.Empty;
            b.Row.Cells["make_desc"].Value = string.Empty;
            b.Row.Cells["text"].Value = string.Empty;
            b.Row.Cells["value"].Value = string.Empty;
            b.Row.Cells["fs"].Value = string.Empty;
        });
        // 
        // FrmVMmake
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btnOK;
        ClientSize = new System.Drawing.Size(1016, 566);
        Controls.Add(btnLast);
        Controls.Add(btnNext);
        Controls.Add(btnOK);
        Controls.Add(btnDelete);
        Controls.Add(btnAdd);
        Controls.Add(gridVmmmake);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FrmVMmake";
        RootElement.ApplyShapeToControl = true;
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Vehicle Make Edit";
        ThemeName = "ControlDefault";
        Load += new EventHandler((object a, EventArgs b) =>
        {
            insertCommand = new SQLiteCommand("INSERT INTO vmmmake (make_cd, make_desc, text, value, fs) VALUES (@make_cd, @make_desc, @text, @value, @fs)", connection);
            insertCommand.Parameters.Add("@make_cd", DbType.String);
            insertCommand.Parameters.Add("@make_desc", DbType.String);
            insertCommand.Parameters.Add("@text", DbType.String);
            insertCommand.Parameters.Add("@value", DbType.String);
            insertCommand.Parameters.Add("@fs", DbType.String);
            updateCommand = new SQLiteCommand("UPDATE vmmmake SET make_cd = @make_cd, make_desc = @make_desc, text = @text, value = @value, fs = @fs WHERE id = @id", connection);
            updateCommand.Parameters.Add("@id", DbType.Int32);
            updateCommand.Parameters.Add("@make_cd", DbType.String);
            updateCommand.Parameters.Add("@make_desc", DbType.String);
            updateCommand.Parameters.Add("@text", DbType.String);
            updateCommand.Parameters.Add("@value", DbType.String);
            updateCommand.Parameters.Add("@fs", DbType.String);
            deleteCommand = new SQLiteCommand("DELETE FROM vmmmake WHERE id = @id", connection);
            deleteCommand.Parameters.Add("@id", DbType.Int32);
            if (!File.Exists(AppPaths.DatabaseFilePath))
            {
                MessageBox.Show("Database file <" + AppPaths.DatabaseFilePath + "> not found", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                connection.ConnectionString = "Data Source=" + AppPaths.DatabaseFilePath;
                connection.Open();
            }
            catch
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            if (!TryFillTable("SELECT * FROM vmmmake", out table))
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            table.Columns["text"].Caption = "SIAM Text";
            table.Columns["value"].Caption = "RTO Value";
            gridVmmmake.DataSource = table;
            Cursor.Current = Cursors.Default;
            gridVmmmake.MasterTemplate.Columns["id"].IsVisible = false;
            gridVmmmake.MasterTemplate.BestFitColumns();
            table.RowChanged += new DataRowChangeEventHandler(Table_RowChanged);
            table.RowDeleting += new DataRowChangeEventHandler(Table_RowDeleting);
            btnAdd.Enabled = true;
            btnDelete.Enabled = true;
            btnNext.Enabled = true;
            btnLast.Enabled = true;
        });
        ((System.ComponentModel.ISupportInitialize)btnLast).EndInit();
        ((System.ComponentModel.ISupportInitialize)btnNext).EndInit();
        ((System.ComponentModel.ISupportInitialize)btnOK).EndInit();
        ((System.ComponentModel.ISupportInitialize)btnDelete).EndInit();
        ((System.ComponentModel.ISupportInitialize)btnAdd).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridVmmmake.MasterTemplate).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridVmmmake).EndInit();
        ((System.ComponentModel.ISupportInitialize)this).EndInit();
        ResumeLayout(false);
    }

    private RadButton btnLast;

    private RadButton btnNext;

    private RadButton btnOK;

    private RadButton btnDelete;

    private RadButton btnAdd;

    private RadGridView gridVmmmake;

    private System.ComponentModel.IContainer components;
}
