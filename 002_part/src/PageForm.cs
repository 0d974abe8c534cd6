/*
 * Shows each record from RecordRegistry.All in a grid backed by a four-column DataTable and lets
 * the user filter it by exact code and day. Load builds and fills the table, binds it, sets column
 * layout and writes the row-count label. The filter button validates both boxes before setting
 * per-column filter descriptors, and FilterChanged keeps the count label current. Closing detaches
 * that handler and disposes the grid and the table.
 */
using System;
using System.ComponentModel;
using System.Data;
using Telerik.WinControls.UI;

public sealed class PageForm : RadForm
{
    private readonly string colCode = StringTable.ccl(221394790);
    private readonly string colDay = StringTable.ccl(221394704);

    /// <summary>
    /// Created in FrmCodelist_Load and disposed in btnClose_Click; it is null before Load runs.
    /// </summary>
    private DataTable dtCodes;

    private IContainer components;
    private RadGroupBox gbFilter;
    private RadButton btnClear;
    private RadButton btnFilter;
    private RadTextBoxControl tbResponseCode;
    private RadLabel lblCode;
    private RadTextBoxControl tbDay;
    private RadLabel lblDay;
    private RadGridView drGrid;
    private RadButton btnClose;
    private RadLabel LblRowCount;
    private RadLabel lblCodeInfo;
    private RadLabel lblDayInfo;

    public PageForm()
    {
        InitializeComponent();
    }

    #region Button control

    private void FrmCodelist_Load(object sender, EventArgs e)
    {
        GridSetup.Apply(drGrid, GridSettings.Default);
        drGrid.ClipboardCopyMode = GridViewClipboardCopyMode.Disable;
        drGrid.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
        dtCodes = new DataTable();
        dtCodes.Columns.AddRange(new[]
        {
            new DataColumn(colCode, typeof(int)),
            new DataColumn(colDay, typeof(int)),
            new DataColumn(StringTable.ccl(221389123)),
            new DataColumn(StringTable.ccl(221389168))
        });
        // Rows are added before the grid is bound, so the grid receives an already filled table.
        RecordRegistry.All.ForEach(AddRecord);
        drGrid.DataSource = dtCodes;
        drGrid.Columns[colCode].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        drGrid.Columns[colDay].TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        // Widths go by position, so they rely on the AddRange order: code, day, then the third
        // column.
        drGrid.Columns[0].Width = 75;
        drGrid.Columns[1].Width = 75;
        drGrid.Columns[2].Width = 200;
        // No filter is active yet, so both format arguments receive the same total row count.
        LblRowCount.Text = string.Format(StringTable.ccl(221394985), dtCodes.Rows.Count, dtCodes.Rows.Count);
    }

    /// <summary>
    /// Runs on each filter change, so the label tracks the rows left in ChildRows against the
    /// grid's RowCount.
    /// </summary>
    private void DrGrid_FilterChanged(object sender, GridViewCollectionChangedEventArgs e) => LblRowCount.Text =
        string.Format(StringTable.ccl(221394985), drGrid.ChildRows.Count, drGrid.RowCount);

    private void btnFilter_Click(object sender, EventArgs e)
    {
        string responseCodeStr;
        string dayStr;
        // The cleaned text is written back into the box, so the parse and the filter value below
        // both use it.
        tbResponseCode.Text = responseCodeStr = TextCleaner.Clean(tbResponseCode.Text, TextCleanMode.Default);
        bool filterResponseCode = responseCodeStr != string.Empty;
        tbDay.Text = dayStr = TextCleaner.Clean(tbDay.Text, TextCleanMode.Default);
        bool filterDay = dayStr != string.Empty;
        if (filterResponseCode)
        {
            // Only 404 or 405 pass; for example "200" warns and returns before any descriptor
            // changes.
            if (!int.TryParse(tbResponseCode.Text, out int code) || (code != 404 && code != 405))
            {
                Notifier.Warn(StringTable.ccl(221394714));
                return;
            }
        }

        if (filterDay)
        {
            // Inclusive range 1 to 932; "0" or "933" warns, with the bounds passed into the
            // message.
            if (!int.TryParse(tbDay.Text, out int day) || day < 1 || day > 932)
            {
                Notifier.Warn(string.Format(StringTable.ccl(221394742), 1, 932));
                return;
            }
        }

        // A null descriptor removes that column's filter, so an empty box clears only its own
        // filter.
        drGrid.Columns[colCode].FilterDescriptor = filterResponseCode
            ? new Telerik.WinControls.Data.FilterDescriptor(colCode,
                Telerik.WinControls.Data.FilterOperator.IsEqualTo, tbResponseCode.Text)
            : null;
        drGrid.Columns[colDay].FilterDescriptor = filterDay
            ? new Telerik.WinControls.Data.FilterDescriptor(colDay, Telerik.WinControls.Data.FilterOperator.IsEqualTo,
                tbDay.Text)
            : null;
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
        drGrid.SortDescriptors.Clear();
        drGrid.FilterDescriptors.Clear();
        tbResponseCode.Text = string.Empty;
        tbDay.Text = string.Empty;
        tbResponseCode.Focus();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        // Detached first so clearing the descriptors cannot run the handler on a grid about to be
        // disposed.
        drGrid.FilterChanged -= DrGrid_FilterChanged;
        drGrid.SortDescriptors.Clear();
        drGrid.FilterDescriptors.Clear();
        drGrid.DataSource = null;
        drGrid.Dispose();
        dtCodes.Dispose();
    }

    #endregion

    /// <summary>
    /// Values follow the column order: code, day, formatted category, then the label text.
    /// </summary>
    private void AddRecord(ReportRecord record)
    {
        dtCodes.Rows.Add(record.Code, record.Day, CategoryFormatter.Format(record.Category), LabelTables.GetLabel(record.LabelId));
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Enter triggers btnFilter through AcceptButton and Esc triggers btnClose through
    /// CancelButton; Load and FilterChanged are wired here too.
    /// </summary>
    private void InitializeComponent()
    {
        gbFilter = new RadGroupBox();
        btnClear = new RadButton();
        btnFilter = new RadButton();
        tbResponseCode = new RadTextBoxControl();
        lblCode = new RadLabel();
        tbDay = new RadTextBoxControl();
        lblDay = new RadLabel();
        drGrid = new RadGridView();
        btnClose = new RadButton();
        LblRowCount = new RadLabel();
        lblCodeInfo = new RadLabel();
        lblDayInfo = new RadLabel();
        ((ISupportInitialize)gbFilter).BeginInit();
        gbFilter.SuspendLayout();
        ((ISupportInitialize)btnClear).BeginInit();
        ((ISupportInitialize)btnFilter).BeginInit();
        ((ISupportInitialize)tbResponseCode).BeginInit();
        ((ISupportInitialize)lblCode).BeginInit();
        ((ISupportInitialize)tbDay).BeginInit();
        ((ISupportInitialize)lblDay).BeginInit();
        ((ISupportInitialize)drGrid).BeginInit();
        ((ISupportInitialize)drGrid.MasterTemplate).BeginInit();
        ((ISupportInitialize)btnClose).BeginInit();
        ((ISupportInitialize)LblRowCount).BeginInit();
        ((ISupportInitialize)lblCodeInfo).BeginInit();
        ((ISupportInitialize)lblDayInfo).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        SuspendLayout();
        // gbFilter
        gbFilter.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        gbFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        gbFilter.Controls.Add(btnClear);
        gbFilter.Controls.Add(btnFilter);
        gbFilter.Controls.Add(tbResponseCode);
        gbFilter.Controls.Add(lblCode);
        gbFilter.Controls.Add(tbDay);
        gbFilter.Controls.Add(lblDay);
        gbFilter.HeaderText = string.Empty;
        gbFilter.Location = new System.Drawing.Point(423, 7);
        gbFilter.Name = StringTable.ccl(221394344);
        gbFilter.Size = new System.Drawing.Size(157, 54);
        gbFilter.TabIndex = 0;
        // btnClear
        btnClear.Location = new System.Drawing.Point(98, 29);
        btnClear.Name = StringTable.ccl(221394520);
        btnClear.Size = new System.Drawing.Size(50, 20);
        btnClear.TabIndex = 5;
        btnClear.Text = StringTable.ccl(221394503);
        btnClear.Click += btnClear_Click;
        // btnFilter
        btnFilter.Location = new System.Drawing.Point(98, 6);
        btnFilter.Name = StringTable.ccl(221393847);
        btnFilter.Size = new System.Drawing.Size(50, 20);
        btnFilter.TabIndex = 4;
        btnFilter.Text = StringTable.ccl(221393831);
        btnFilter.Click += btnFilter_Click;
        // tbResponseCode
        tbResponseCode.Location = new System.Drawing.Point(42, 6);
        tbResponseCode.Name = StringTable.ccl(221394904);
        tbResponseCode.Size = new System.Drawing.Size(50, 20);
        tbResponseCode.TabIndex = 1;
        // lblCode
        lblCode.Location = new System.Drawing.Point(4, 7);
        lblCode.Name = StringTable.ccl(221394005);
        lblCode.Size = new System.Drawing.Size(30, 18);
        lblCode.TabIndex = 0;
        lblCode.Text = StringTable.ccl(221394790);
        // tbDay
        tbDay.Location = new System.Drawing.Point(42, 29);
        tbDay.Name = StringTable.ccl(221394885);
        tbDay.Size = new System.Drawing.Size(50, 20);
        tbDay.TabIndex = 3;
        // lblDay
        lblDay.Location = new System.Drawing.Point(4, 30);
        lblDay.Name = StringTable.ccl(221394930);
        lblDay.Size = new System.Drawing.Size(32, 18);
        lblDay.TabIndex = 2;
        lblDay.Text = StringTable.ccl(221394704);
        // drGrid
        drGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |
                        System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        drGrid.Location = new System.Drawing.Point(12, 67);
        drGrid.Name = StringTable.ccl(221395136);
        drGrid.Size = new System.Drawing.Size(568, 455);
        drGrid.TabIndex = 2;
        drGrid.FilterChanged += DrGrid_FilterChanged;
        // btnClose
        btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnClose.Location = new System.Drawing.Point(269, 536);
        btnClose.Name = StringTable.ccl(221390013);
        btnClose.Size = new System.Drawing.Size(60, 25);
        btnClose.TabIndex = 1;
        btnClose.Text = StringTable.ccl(221389996);
        btnClose.Click += btnClose_Click;
        // LblRowCount
        LblRowCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        LblRowCount.Location = new System.Drawing.Point(12, 539);
        LblRowCount.Name = StringTable.ccl(221395147);
        LblRowCount.Size = new System.Drawing.Size(14, 18);
        LblRowCount.TabIndex = 5;
        LblRowCount.Text = StringTable.ccl(221395196);
        // lblCodeInfo
        lblCodeInfo.Location = new System.Drawing.Point(12, 13);
        lblCodeInfo.Name = StringTable.ccl(221389542);
        lblCodeInfo.Size = new System.Drawing.Size(151, 18);
        lblCodeInfo.TabIndex = 3;
        lblCodeInfo.Text = StringTable.ccl(221394914);
        // lblDayInfo
        lblDayInfo.Location = new System.Drawing.Point(12, 35);
        lblDayInfo.Name = StringTable.ccl(221390835);
        lblDayInfo.Size = new System.Drawing.Size(156, 18);
        lblDayInfo.TabIndex = 4;
        lblDayInfo.Text = StringTable.ccl(221394818);
        // PageForm
        AcceptButton = btnFilter;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = btnClose;
        ClientSize = new System.Drawing.Size(592, 570);
        Controls.Add(lblDayInfo);
        Controls.Add(lblCodeInfo);
        Controls.Add(LblRowCount);
        Controls.Add(btnClose);
        Controls.Add(drGrid);
        Controls.Add(gbFilter);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.ccl(221394850);
        RootElement.ApplyShapeToControl = true;
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = StringTable.ccl(221399126);
        ThemeName = StringTable.ccl(221390178);
        Load += FrmCodelist_Load;
        ((ISupportInitialize)gbFilter).EndInit();
        gbFilter.ResumeLayout(false);
        gbFilter.PerformLayout();
        ((ISupportInitialize)btnClear).EndInit();
        ((ISupportInitialize)btnFilter).EndInit();
        ((ISupportInitialize)tbResponseCode).EndInit();
        ((ISupportInitialize)lblCode).EndInit();
        ((ISupportInitialize)tbDay).EndInit();
        ((ISupportInitialize)lblDay).EndInit();
        ((ISupportInitialize)drGrid.MasterTemplate).EndInit();
        ((ISupportInitialize)drGrid).EndInit();
        ((ISupportInitialize)btnClose).EndInit();
        ((ISupportInitialize)LblRowCount).EndInit();
        ((ISupportInitialize)lblCodeInfo).EndInit();
        ((ISupportInitialize)lblDayInfo).EndInit();
        ((ISupportInitialize)this).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
