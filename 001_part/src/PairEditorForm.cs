/*
 * Edits a mapping file of "text~id" lines in a grid: OnLoad reads it into a two-column DataTable
 * bound to the grid, Add and Delete change rows, and any row or cell change sets the dirty flag
 * that enables Save. Saving rewrites the whole file from the table and reloads NameStripper, and
 * closing with unsaved changes asks whether to discard, save or stay.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

using Telerik.WinControls.UI;

public sealed class PairEditorForm : RadForm
{
    public PairEditorForm()
    {
        InitializeComponent();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        lines = File.ReadAllLines(AppPaths.MappingsFile);
        table = new DataTable();
        table.Columns.Add("Line");
        table.Columns.Add("Id");
        for (int i = 0; i < lines.Length; i++)
        {
            var line = lines[i];
            // Splitting at the last '~' lets the text part contain '~'; lines without one are
            // skipped and so are not written back on save.
            var separator = line.LastIndexOf('~');
            if (separator < 0)
                continue;
            var text = line.Substring(0, separator);
            var id = line.Substring(separator + 1);
            table.Rows.Add(text, id);
        }
        grid.DataSource = table;
        grid.RowsChanged += (object sender, GridViewCollectionChangedEventArgs args) =>
        {
            SetDirty(true);
        };
        ResizeColumns();
    }

    void ResizeColumns()
    {
        // Line takes the width left after a fixed allowance, e.g. 768 - 380 = 388.
        grid.Columns["Line"].Width = grid.Width - 380;
        grid.Columns["Id"].Width = 80;
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        base.OnFormClosing(e);
        if (dirty)
        {
            // Yes closes and discards, No saves first and then closes, Cancel keeps the form open.
            var result = MessageBox.Show("You are about to discard all your unsaved changes, are you sure?", "Danger", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.No)
                SaveMappings();
            else if (result == DialogResult.Cancel)
                e.Cancel = true;
        }
    }

    void OnAddClick(object sender, EventArgs e)
    {
        var matcher = new RowMatcher()
        {
            KeyText = lineTextBox.Text,
            ValueText = idTextBox.Text
        };
        // An exact, case-sensitive match on both Line and Id counts as a duplicate, and the
        // existing grid row is selected instead of adding another.
        if (RowSource.Rows(table).Where(matcher.MatchesDataRow).ToArray().Count() != 0)
        {
            Localization.ShowWarning("This row already exists");
            grid.GridNavigator.SelectRow(grid.Rows.SingleOrDefault(matcher.MatchesGridRow));
            return;
        }
        grid.Rows.Add(matcher.KeyText, matcher.ValueText);
    }

    void OnDeleteClick(object sender, EventArgs e)
    {
        var selected = grid.SelectedRows;
        if (selected == null)
        {
            Localization.ShowWarning("Select a line to delete first");
            return;
        }
        for (int i = 0; i < selected.Count; i++)
            grid.Rows.Remove(selected[i]);
    }

    void SaveMappings()
    {
        var builder = new StringBuilder();
        foreach (DataRow row in table.Rows)
        {
            var text = row["Line"].ToString();
            var id = row["Id"].ToString();
            // Each row becomes one text~id line, the same shape OnLoad reads back.
            builder.AppendFormat("{0}~{1}{2}", text, id, Environment.NewLine);
        }
        File.WriteAllText(AppPaths.MappingsFile, builder.ToString());
    }

    void OnSaveClick(object sender, EventArgs e)
    {
        SaveMappings();
        // Reload follows the write, so it runs once the file holds the new rows.
        NameStripper.Reload();

        SetDirty(false);
        Localization.ShowInfo("Successfully saved changes");
    }

    void OnCloseClick(object sender, EventArgs e)
    {
        Close();
    }

    void OnCellValueChanged(object sender, GridViewCellEventArgs e)
    {
        SetDirty(true);
    }

    /// <summary>
    /// The Save button is enabled exactly while there are unsaved changes.
    /// </summary>
    void SetDirty(bool value)
    {
        dirty = value;
        if (saveButton.Enabled != dirty)
            saveButton.Enabled = dirty;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    void InitializeComponent()
    {
        this.lineLabel = new Telerik.WinControls.UI.RadLabel();
        this.lineTextBox = new Telerik.WinControls.UI.RadTextBox();
        this.addButton = new Telerik.WinControls.UI.RadButton();
        this.saveButton = new Telerik.WinControls.UI.RadButton();
        this.closeButton = new Telerik.WinControls.UI.RadButton();
        this.grid = new Telerik.WinControls.UI.RadGridView();
        this.deleteButton = new Telerik.WinControls.UI.RadButton();
        this.idTextBox = new Telerik.WinControls.UI.RadTextBox();
        this.idLabel = new Telerik.WinControls.UI.RadLabel();
        ((System.ComponentModel.ISupportInitialize)(this.lineLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lineTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.addButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.saveButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grid.MasterTemplate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.idTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.idLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        this.lineLabel.Location = new System.Drawing.Point(12, 12);
        this.lineLabel.Name = "radLabel1";
        this.lineLabel.Size = new System.Drawing.Size(27, 18);
        this.lineLabel.TabIndex = 7;
        this.lineLabel.Text = "Line:";
        this.lineTextBox.Location = new System.Drawing.Point(12, 35);
        this.lineTextBox.Name = "radTextBox1";
        this.lineTextBox.Size = new System.Drawing.Size(346, 20);
        this.lineTextBox.TabIndex = 0;
        this.addButton.Location = new System.Drawing.Point(725, 33);
        this.addButton.Name = "radButton1";
        this.addButton.Size = new System.Drawing.Size(55, 24);
        this.addButton.TabIndex = 2;
        this.addButton.Text = "Add";
        this.addButton.Click += new System.EventHandler(this.OnAddClick);
        this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
        this.saveButton.Enabled = false;
        this.saveButton.Location = new System.Drawing.Point(380, 534);
        this.saveButton.Name = "radButtonSave";
        this.saveButton.Size = new System.Drawing.Size(44, 24);
        this.saveButton.TabIndex = 4;
        this.saveButton.Text = "Save";
        this.saveButton.Click += new System.EventHandler(this.OnSaveClick);
        this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
        this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.closeButton.Location = new System.Drawing.Point(432, 534);
        this.closeButton.Name = "radButtonClose";
        this.closeButton.Size = new System.Drawing.Size(46, 24);
        this.closeButton.TabIndex = 5;
        this.closeButton.Text = "Close";
        this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
        this.grid.Location = new System.Drawing.Point(12, 70);
        this.grid.MasterTemplate.AllowAddNewRow = false;
        this.grid.MasterTemplate.AllowCellContextMenu = false;
        this.grid.MasterTemplate.AllowColumnChooser = false;
        this.grid.MasterTemplate.AllowColumnHeaderContextMenu = false;
        this.grid.MasterTemplate.AllowColumnReorder = false;
        this.grid.MasterTemplate.AllowRowReorder = true;
        this.grid.MasterTemplate.AllowRowResize = false;
        this.grid.MasterTemplate.EnableAlternatingRowColor = true;
        this.grid.MasterTemplate.EnableGrouping = false;
        this.grid.MasterTemplate.ShowFilteringRow = false;
        this.grid.MasterTemplate.ShowRowHeaderColumn = false;
        this.grid.Name = "mappingsRadGridView";
        this.grid.ReadOnly = true;
        this.grid.ShowGroupPanel = false;
        this.grid.Size = new System.Drawing.Size(768, 450);
        this.grid.TabIndex = 6;
        this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
        this.deleteButton.Location = new System.Drawing.Point(314, 534);
        this.deleteButton.Name = "radButtonDelete";
        this.deleteButton.Size = new System.Drawing.Size(58, 24);
        this.deleteButton.TabIndex = 3;
        this.deleteButton.Text = "Delete";
        this.deleteButton.Click += new System.EventHandler((object sender, EventArgs e) =>
        {
            var selected = grid.SelectedRows;
            if (selected == null)
            {
                Localization.ShowWarning("Select a line to delete first");
                return;
            }
            for (int i = 0; i < selected.Count; i++)
                grid.Rows.Remove(selected[i]);
        });
        this.idTextBox.Location = new System.Drawing.Point(374, 35);
        this.idTextBox.Name = "radTextBox2";
        this.idTextBox.Size = new System.Drawing.Size(346, 20);
        this.idTextBox.TabIndex = 1;
        this.idLabel.Location = new System.Drawing.Point(374, 12);
        this.idLabel.Name = "radLabel2";
        this.idLabel.Size = new System.Drawing.Size(34, 18);
        this.idLabel.TabIndex = 8;
        this.idLabel.Text = "Id";
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.closeButton;
        this.ClientSize = new System.Drawing.Size(792, 570);
        this.Controls.Add(this.idTextBox);
        this.Controls.Add(this.idLabel);
        this.Controls.Add(this.deleteButton);
        this.Controls.Add(this.grid);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.addButton);
        this.Controls.Add(this.lineTextBox);
        this.Controls.Add(this.lineLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "mappersToolForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Selsarex Renamer Mapper's Tool";
        this.ThemeName = "Office2010Silver";
        ((System.ComponentModel.ISupportInitialize)(this.lineLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lineTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.addButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.saveButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grid.MasterTemplate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.idTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.idLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    string[] lines;
    bool dirty;
    DataTable table;
    System.ComponentModel.IContainer components;
    RadLabel lineLabel;
    RadTextBox lineTextBox;
    RadButton addButton;
    RadButton saveButton;
    RadButton closeButton;
    RadGridView grid;
    RadButton deleteButton;
    RadTextBox idTextBox;
    RadLabel idLabel;

    /// <summary>
    /// Compares both fields by exact string equality against either a table row or a grid row.
    /// </summary>
    sealed class RowMatcher
    {
        public string KeyText;
        public string ValueText;

        internal bool MatchesDataRow(DataRow row)
        {
            return row.Field<string>("Line") == KeyText && row.Field<string>("Id") == ValueText;
        }

        internal bool MatchesGridRow(GridViewRowInfo row)
        {
            return (string)row.Cells["Line"].Value == KeyText && (string)row.Cells["Id"].Value == ValueText;
        }
    }
}
