/*
 * Loads a CSV export into a DataTable when the form opens, binds it to a Telerik grid with a
 * search row, and shows how many records are visible. The grid hides the time column and renames
 * several columns by their position. The search button strips the two port boxes, then puts a
 * Contains filter on the sport or dport column, or removes it when the box ends up empty. Each
 * filter change raises FilterChanged, which refreshes the count label. The dataTable field is
 * assigned only by the load handler, and the close handler checks it before it unhooks, unbinds
 * and disposes the grid and the table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

/// <summary>
/// Results form holding state information
/// </summary>
public sealed class DataSearchForm : RadForm
{
    /// <summary>
    /// Assigned through the out parameter of the CSV loader during Load, and disposed by the close
    /// handler.
    /// </summary>
    private DataTable dataTable;
    private IContainer components;
    private RadGroupBox searchGroupBox;
    private RadButton resetButton;
    private RadButton searchButton;
    private RadTextBoxControl srcPortTextBox;
    private RadLabel srcPortLabel;
    private RadTextBoxControl destPortTextBox;
    private RadLabel destPortLabel;
    private RadButton closeButton;
    private RadGridView gridView;
    private RadLabel labelCount;
    /// <summary>
    /// Used both to look up grid columns and as filter property names, so each must equal a column
    /// name in the loaded table.
    /// </summary>
    private readonly string colSrcPort = "sport";
    private readonly string colDestPort = "dport";

    public DataSearchForm()
    {
        InitializeComponent();
    }

    private void DataSearchForm_Load(object sender, EventArgs e)
    {
        /* import CSV */
        if (!TableLoader.FunctionCsvToTable(FilePaths.csvPath, StringTable.Get(221387162), out dataTable))
        {
            // The default cursor is restored on both the failure path and the success path.
            Cursor.Current = Cursors.Default;
            Notifier.Show("Export file \"" + FilePaths.csvPath + "\" could not be loaded.");
            // Returning here leaves the grid unbound, so searchButton_Click sees a null DataSource
            // and does nothing.
            return;
        }

        /* configure the results data grid view */
        Cursor.Current = Cursors.Default;
        GridSetup.RadGridViewConfigInitial(gridView, GridSettings.defaultThemeName);
        gridView.AllowSearchRow = true;
        gridView.ClipboardCopyMode = GridViewClipboardCopyMode.Disable;
        gridView.DataSource = dataTable;
        // Headers are set by index, so they depend on the CSV column order; indices 0 and 2 keep
        // their original headers.
        gridView.Columns["time"].IsVisible = false;
        gridView.Columns[1].HeaderText = "Epoch";
        gridView.Columns[3].HeaderText = "TOS";
        gridView.Columns[4].HeaderText = "Length";
        gridView.Columns[5].HeaderText = "IP Proto";
        gridView.Columns[6].HeaderText = "Src Port";
        gridView.Columns[7].HeaderText = "Dest Port";
        gridView.BestFitColumns(BestFitColumnMode.AllCells);

        /* update the results count */
        labelCount.Text = string.Format("Displaying {0} of {1} records.", dataTable.Rows.Count, dataTable.Rows.Count);
    }

    private void gridView_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
    {
        // ChildRows holds the rows left after filtering, so a filter matching 12 of 500 rows shows
        // "Displaying 12 of 500 records."
        labelCount.Text = string.Format("Displaying {0} of {1} records.", gridView.ChildRows.Count, gridView.RowCount);
    }

    private void resetButton_Click(object sender, EventArgs e)
    {
        gridView.SortDescriptors.Clear();
        gridView.FilterDescriptors.Clear();
        srcPortTextBox.Text = string.Empty;
        destPortTextBox.Text = string.Empty;
        srcPortTextBox.Focus();
    }

    private void searchButton_Click(object sender, EventArgs e)
    {
        if (gridView.DataSource == null)
        {
            return;
        }

        string cleaned;
        // The cleaned text is written back so the box shows exactly the value the filter uses.
        srcPortTextBox.Text = cleaned = TextCleaner.FunctionRemoveCustomChars(srcPortTextBox.Text, TextCleanMode.NonNumericAll);
        bool hasSrcPort = cleaned != string.Empty;
        destPortTextBox.Text = cleaned = TextCleaner.FunctionRemoveCustomChars(destPortTextBox.Text, TextCleanMode.NonNumericAll);
        bool hasDestPort = cleaned != string.Empty;
        // Contains matches substrings, so "80" also keeps ports 8080 and 180. A null descriptor
        // removes any earlier filter on that column.
        gridView.Columns[colSrcPort].FilterDescriptor = hasSrcPort ? new FilterDescriptor(colSrcPort, FilterOperator.Contains, srcPortTextBox.Text) : null;
        gridView.Columns[colDestPort].FilterDescriptor = hasDestPort ? new FilterDescriptor(colDestPort, FilterOperator.Contains, destPortTextBox.Text) : null;
    }

    private void closeButton_Click(object sender, EventArgs e)
    {
        if (dataTable != null)
        {
            // The handler is unhooked first so that clearing the filters below does not update the
            // label while the grid is being torn down.
            gridView.FilterChanged -= new GridViewCollectionChangedEventHandler(gridView_FilterChanged);
            gridView.SortDescriptors.Clear();
            gridView.FilterDescriptors.Clear();
            gridView.DataSource = null;
            // The button's DialogResult is Cancel, so the form closes after this handler has
            // disposed the grid and the table.
            gridView.Dispose();
            dataTable.Dispose();
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// AcceptButton makes Enter run the search. CancelButton makes Escape click the close button,
    /// which also runs the disposal in closeButton_Click.
    /// </summary>
    private void InitializeComponent()
    {
        this.searchGroupBox = new RadGroupBox();
        this.resetButton = new RadButton();
        this.searchButton = new RadButton();
        this.srcPortTextBox = new RadTextBoxControl();
        this.srcPortLabel = new RadLabel();
        this.destPortTextBox = new RadTextBoxControl();
        this.destPortLabel = new RadLabel();
        this.closeButton = new RadButton();
        this.gridView = new RadGridView();
        this.labelCount = new RadLabel();
        ((ISupportInitialize)(this.searchGroupBox)).BeginInit();
        this.searchGroupBox.SuspendLayout();
        ((ISupportInitialize)(this.resetButton)).BeginInit();
        ((ISupportInitialize)(this.searchButton)).BeginInit();
        ((ISupportInitialize)(this.srcPortTextBox)).BeginInit();
        ((ISupportInitialize)(this.srcPortLabel)).BeginInit();
        ((ISupportInitialize)(this.destPortTextBox)).BeginInit();
        ((ISupportInitialize)(this.destPortLabel)).BeginInit();
        ((ISupportInitialize)(this.closeButton)).BeginInit();
        ((ISupportInitialize)(this.gridView)).BeginInit();
        ((ISupportInitialize)(this.gridView.MasterTemplate)).BeginInit();
        ((ISupportInitialize)(this.labelCount)).BeginInit();
        ((ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // searchGroupBox
        // 
        this.searchGroupBox.AccessibleRole = AccessibleRole.Grouping;
        this.searchGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.searchGroupBox.Controls.Add(this.resetButton);
        this.searchGroupBox.Controls.Add(this.searchButton);
        this.searchGroupBox.Controls.Add(this.srcPortTextBox);
        this.searchGroupBox.Controls.Add(this.srcPortLabel);
        this.searchGroupBox.Controls.Add(this.destPortTextBox);
        this.searchGroupBox.Controls.Add(this.destPortLabel);
        this.searchGroupBox.HeaderText = string.Empty;
        this.searchGroupBox.Location = new Point(692, 8);
        this.searchGroupBox.Name = StringTable.Get(221390278);
        this.searchGroupBox.Size = new Size(316, 54);
        this.searchGroupBox.TabIndex = 0;
        // 
        // resetButton
        // 
        this.resetButton.Location = new Point(260, 29);
        this.resetButton.Name = StringTable.Get(221394520);
        this.resetButton.Size = new Size(50, 20);
        this.resetButton.TabIndex = 5;
        this.resetButton.Text = StringTable.Get(221394503);
        this.resetButton.Click += new EventHandler(this.resetButton_Click);
        // 
        // searchButton
        // 
        this.searchButton.Location = new Point(260, 5);
        this.searchButton.Name = StringTable.Get(221393847);
        this.searchButton.Size = new Size(50, 20);
        this.searchButton.TabIndex = 4;
        this.searchButton.Text = StringTable.Get(221393831);
        this.searchButton.Click += new EventHandler(this.searchButton_Click);
        // 
        // srcPortTextBox
        // 
        this.srcPortTextBox.Location = new Point(83, 5);
        this.srcPortTextBox.Name = StringTable.Get(221399715);
        this.srcPortTextBox.Size = new Size(171, 20);
        this.srcPortTextBox.TabIndex = 1;
        // 
        // srcPortLabel
        // 
        this.srcPortLabel.Location = new Point(4, 6);
        this.srcPortLabel.Name = StringTable.Get(221389542);
        this.srcPortLabel.Size = new Size(74, 18);
        this.srcPortLabel.TabIndex = 0;
        this.srcPortLabel.Text = StringTable.Get(221396464);
        // 
        // destPortTextBox
        // 
        this.destPortTextBox.Location = new Point(83, 29);
        this.destPortTextBox.Name = StringTable.Get(221399898);
        this.destPortTextBox.Size = new Size(171, 20);
        this.destPortTextBox.TabIndex = 3;
        // 
        // destPortLabel
        // 
        this.destPortLabel.Location = new Point(4, 30);
        this.destPortLabel.Name = StringTable.Get(221390835);
        this.destPortLabel.Size = new Size(46, 18);
        this.destPortLabel.TabIndex = 2;
        this.destPortLabel.Text = "dport";
        // 
        // closeButton
        // 
        this.closeButton.Anchor = AnchorStyles.Bottom;
        this.closeButton.DialogResult = DialogResult.Cancel;
        this.closeButton.Location = new Point(478, 537);
        this.closeButton.Name = StringTable.Get(221390013);
        this.closeButton.Size = new Size(60, 25);
        this.closeButton.TabIndex = 1;
        this.closeButton.Text = StringTable.Get(221389996);
        this.closeButton.Click += new EventHandler(this.closeButton_Click);
        // 
        // gridView
        // 
        this.gridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.gridView.Location = new Point(8, 70);
        this.gridView.Name = StringTable.Get(221395136);
        this.gridView.Size = new Size(1000, 455);
        this.gridView.TabIndex = 2;
        this.gridView.FilterChanged += new GridViewCollectionChangedEventHandler(this.gridView_FilterChanged);
        // 
        // labelCount
        // 
        this.labelCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.labelCount.Location = new Point(8, 540);
        this.labelCount.Name = StringTable.Get(221395147);
        this.labelCount.Size = new Size(14, 18);
        this.labelCount.TabIndex = 3;
        this.labelCount.Text = StringTable.Get(221395196);
        // 
        // DataSearchForm
        // 
        this.AcceptButton = this.searchButton;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.closeButton;
        this.ClientSize = new Size(1016, 570);
        this.Controls.Add(this.searchGroupBox);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.gridView);
        this.Controls.Add(this.labelCount);
        this.MinimizeBox = false;
        this.MinimumSize = new Size(800, 600);
        this.Name = StringTable.Get(221399883);
        this.RootElement.ApplyShapeToControl = true;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(221399910);
        this.ThemeName = StringTable.Get(221390178);
        this.Load += new EventHandler(this.DataSearchForm_Load);
        ((ISupportInitialize)(this.searchGroupBox)).EndInit();
        this.searchGroupBox.ResumeLayout(false);
        this.searchGroupBox.PerformLayout();
        ((ISupportInitialize)(this.resetButton)).EndInit();
        ((ISupportInitialize)(this.searchButton)).EndInit();
        ((ISupportInitialize)(this.srcPortTextBox)).EndInit();
        ((ISupportInitialize)(this.srcPortLabel)).EndInit();
        ((ISupportInitialize)(this.destPortTextBox)).EndInit();
        ((ISupportInitialize)(this.destPortLabel)).EndInit();
        ((ISupportInitialize)(this.closeButton)).EndInit();
        ((ISupportInitialize)(this.gridView.MasterTemplate)).EndInit();
        ((ISupportInitialize)(this.gridView)).EndInit();
        ((ISupportInitialize)(this.labelCount)).EndInit();
        ((ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
