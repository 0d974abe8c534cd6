/*
 * Lists every entry of Records.All in a grid of code, formatted category and label, and lets the
 * user narrow it to one code. Load builds a DataTable once and binds it to the grid. The search
 * button sets an equality filter on the code column, and the clear button drops all filters and
 * sorts. Each filter change rewrites the count label from the grid's current rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

public sealed class ResultsForm : RadForm
{
    DataTable _table;
    IContainer components;
    RadLabel countLabel;
    RadButton closeButton;
    RadGridView grid;
    RadGroupBox searchGroupBox;
    RadButton clearButton;
    RadButton searchButton;
    RadTextBoxControl codeTextBox;
    RadLabel codeLabel;
    RadLabel titleLabel;

    /// <summary>
    /// Names both the DataTable column and the grid column, so the lookups in Load and both click
    /// handlers depend on it.
    /// </summary>
    readonly string _codeKey = StringTable.Get(221399147);
    public ResultsForm() => InitializeComponent();

    void ResultsForm_Load(object _, EventArgs __)
    {
        GridSetup.Apply(grid, GridSettings.Default);
        grid.ClipboardCopyMode = GridViewClipboardCopyMode.Disable;
        grid.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

        _table = new DataTable();
        // Only the code column is typed int; the other two are untyped columns and so hold
        // strings.
        _table.Columns.AddRange(new[] { new DataColumn(_codeKey, typeof(int)), new DataColumn(StringTable.Get(221389123)), new DataColumn(StringTable.Get(221389168)) });

        foreach (KeyValuePair<int, Record> kv in Records.All)
        {
            Record record = kv.Value;
            _table.Rows.Add(new object[] { kv.Key, CategoryFormatter.Format(record.Category), LabelTables.GetLabel(record.LabelId) });
        }

        grid.DataSource = _table;
        grid.Columns[_codeKey].TextAlignment = ContentAlignment.MiddleCenter;
        // Widths are set by index for the first two columns; the third takes the rest under Fill
        // mode.
        grid.Columns[0].Width = 75;
        grid.Columns[1].Width = 200;
        // Before any filter, both placeholders get the full row count.
        countLabel.Text = string.Format(StringTable.Get(221394985), _table.Rows.Count, _table.Rows.Count);
    }

    /// <summary>
    /// Shows rows left after filtering beside grid.RowCount.
    /// </summary>
    void Grid_FilterChanged
    (
            object _,
            GridViewCollectionChangedEventArgs __
)
        => countLabel.Text = string.Format(StringTable.Get(221394985), grid.ChildRows.Count, grid.RowCount);

    void SearchButton_Click
(
    object _,
    EventArgs __
)
    {
        string text;
        // The cleaned text is written back, so the box shows exactly what gets filtered.
        codeTextBox.Text = text = TextCleaner.Clean(codeTextBox.Text, TextCleanMode.Default);

        // Only the code filter is removed here; sorts and other filters stay.
        if (text == string.Empty)
        {
            grid.Columns[_codeKey].FilterDescriptor = null;
            return;
        }

        // Only five-digit codes from 60000 to 99999 pass, so "59999" or "abc" warns and leaves the
        // current filter.
        if (!int.TryParse(codeTextBox.Text, out int intVal) || intVal < 60000 || intVal > 99999)
        {
            Notifier.Warn(StringTable.Get(221399066));
            return;
        }

        grid.Columns[_codeKey].FilterDescriptor = new FilterDescriptor(_codeKey, FilterOperator.IsEqualTo, codeTextBox.Text);
    }

    void ClearButton_Click
(
    object _,
    EventArgs __
)
    {
        // Unlike an empty search, this also resets sorting, then returns focus for the next code.
        grid.SortDescriptors.Clear();
        grid.FilterDescriptors.Clear();
        codeTextBox.Text = string.Empty;
        codeTextBox.Focus();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    void InitializeComponent()
    {
        countLabel = new RadLabel();
        closeButton = new RadButton();
        grid = new RadGridView();
        searchGroupBox = new RadGroupBox();
        clearButton = new RadButton();
        searchButton = new RadButton();
        codeTextBox = new RadTextBoxControl();
        codeLabel = new RadLabel();
        titleLabel = new RadLabel();
        ((ISupportInitialize)countLabel).BeginInit();
        ((ISupportInitialize)closeButton).BeginInit();
        ((ISupportInitialize)grid).BeginInit();
        ((ISupportInitialize)grid.MasterTemplate).BeginInit();
        ((ISupportInitialize)searchGroupBox).BeginInit();
        searchGroupBox.SuspendLayout();
        ((ISupportInitialize)clearButton).BeginInit();
        ((ISupportInitialize)searchButton).BeginInit();
        ((ISupportInitialize)codeTextBox).BeginInit();
        ((ISupportInitialize)codeLabel).BeginInit();
        ((ISupportInitialize)titleLabel).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        SuspendLayout();
        // 
        // countLabel
        // 
        countLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        countLabel.Location = new Point(9, 539);
        countLabel.Name = StringTable.Get(221395147);
        countLabel.Size = new Size(14, 18);
        countLabel.TabIndex = 4;
        countLabel.Text = StringTable.Get(221395196);
        // 
        // closeButton
        // 
        closeButton.Anchor = AnchorStyles.Bottom;
        closeButton.DialogResult = DialogResult.Cancel;
        closeButton.Location = new Point(266, 536);
        closeButton.Name = StringTable.Get(221390013);
        closeButton.Size = new Size(60, 25);
        closeButton.TabIndex = 1;
        closeButton.Text = StringTable.Get(221389996);
        // 
        // grid
        // 
        grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        grid.Location = new Point(9, 69);
        grid.Name = StringTable.Get(221395136);
        grid.Size = new Size(574, 455);
        grid.TabIndex = 2;
        grid.FilterChanged += Grid_FilterChanged;
        // 
        // searchGroupBox
        // 
        searchGroupBox.AccessibleRole = AccessibleRole.Grouping;
        searchGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        searchGroupBox.Controls.Add(clearButton);
        searchGroupBox.Controls.Add(searchButton);
        searchGroupBox.Controls.Add(codeTextBox);
        searchGroupBox.Controls.Add(codeLabel);
        searchGroupBox.HeaderText = string.Empty;
        searchGroupBox.Location = new Point(413, 7);
        searchGroupBox.Name = StringTable.Get(221390278);
        searchGroupBox.Size = new Size(170, 54);
        searchGroupBox.TabIndex = 0;
        // 
        // clearButton
        // 
        clearButton.Location = new Point(110, 29);
        clearButton.Name = StringTable.Get(221394520);
        clearButton.Size = new Size(50, 20);
        clearButton.TabIndex = 3;
        clearButton.Text = StringTable.Get(221394503);
        clearButton.Click += ClearButton_Click;
        // 
        // searchButton
        // 
        searchButton.Location = new Point(110, 5);
        searchButton.Name = StringTable.Get(221393847);
        searchButton.Size = new Size(50, 20);
        searchButton.TabIndex = 2;
        searchButton.Text = StringTable.Get(221393831);
        searchButton.Click += SearchButton_Click;
        // 
        // codeTextBox
        // 
        codeTextBox.Location = new Point(44, 5);
        codeTextBox.Name = StringTable.Get(221394548);
        codeTextBox.Size = new Size(60, 20);
        codeTextBox.TabIndex = 1;
        // 
        // codeLabel
        // 
        codeLabel.Location = new Point(6, 5);
        codeLabel.Name = StringTable.Get(221390835);
        codeLabel.Size = new Size(32, 18);
        codeLabel.TabIndex = 0;
        codeLabel.Text = StringTable.Get(221389144);
        // 
        // titleLabel
        // 
        titleLabel.Location = new Point(9, 14);
        titleLabel.Name = StringTable.Get(221389542);
        titleLabel.Size = new Size(166, 18);
        titleLabel.TabIndex = 3;
        titleLabel.Text = StringTable.Get(221399102);
        // 
        // ResultsForm
        // 
        AcceptButton = searchButton;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = closeButton;
        ClientSize = new Size(592, 570);
        Controls.Add(titleLabel);
        Controls.Add(countLabel);
        Controls.Add(closeButton);
        Controls.Add(grid);
        Controls.Add(searchGroupBox);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        Name = StringTable.Get(221399234);
        RootElement.ApplyShapeToControl = true;
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringTable.Get(221399283);
        ThemeName = StringTable.Get(221390178);
        Load += ResultsForm_Load;
        ((ISupportInitialize)countLabel).EndInit();
        ((ISupportInitialize)closeButton).EndInit();
        ((ISupportInitialize)grid.MasterTemplate).EndInit();
        ((ISupportInitialize)grid).EndInit();
        ((ISupportInitialize)searchGroupBox).EndInit();
        searchGroupBox.ResumeLayout(false);
        searchGroupBox.PerformLayout();
        ((ISupportInitialize)clearButton).EndInit();
        ((ISupportInitialize)searchButton).EndInit();
        ((ISupportInitialize)codeTextBox).EndInit();
        ((ISupportInitialize)codeLabel).EndInit();
        ((ISupportInitialize)titleLabel).EndInit();
        ((ISupportInitialize)this).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
