/*
 * Runs the ribbon window that opens one SQLite database file at a time, shows one table from it in
 * a Telerik grid, and lets the user add, edit, delete, filter, import and export its records.
 * Opening a file fills gridTable through gridDataAdapter and binds that table to mainGrid. Later
 * edits change only that in-memory table until Save sends them back through the adapter and its
 * command builder. The enabled state of SaveDatabaseElement serves as the unsaved-changes flag:
 * each editing path sets it, Save and databaseOpenUiUpdate clear it, and Close and form closing
 * check it before discarding data. The adapter, builder and table are set together by a successful
 * open and cleared together by Close, and the editing and utility handlers rely on them being set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;

///<summary>Represents the main form</summary>
public sealed class MainForm : RadRibbonForm
{
    ///<summary>SQLite data adapter that provides the main/unmodified database connection. It is re-created whenever a database is opened</summary>
    private SQLiteDataAdapter gridDataAdapter;
    ///<summary>SQLite command builder associated with the grid data adapter</summary>
    private SQLiteCommandBuilder gridCommBuilder;
    ///<summary>Database table, or null if no database is opened/created</summary>
    private DataTable gridTable;

    #region Designer lines ======================================================================
    private System.ComponentModel.IContainer components;
    private Telerik.WinControls.UI.RadRibbonBar radRibbonBar1;
    private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
    private System.Windows.Forms.Panel EditingPanel;
    private Telerik.WinControls.UI.RibbonTab radRibbonBarTab1;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup1;
    private Telerik.WinControls.UI.RadButtonElement CreateDatabaseElement;
    private Telerik.WinControls.UI.RadButtonElement OpenDatabaseElement;
    /// <summary>
    /// Its Enabled state doubles as the unsaved-changes flag that closeDbElement_Click and
    /// MainForm_FormClosing check before discarding data.
    /// </summary>
    private Telerik.WinControls.UI.RadButtonElement SaveDatabaseElement;
    private Telerik.WinControls.UI.RadButtonElement CloseDatabaseElement;
    /// <summary>
    /// Holds the add, edit, delete and filter buttons; databaseOpenUiUpdate enables the whole group
    /// only while a database is open.
    /// </summary>
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup2;
    private Telerik.WinControls.UI.RadButtonElement AddSuspectElement;
    private Telerik.WinControls.UI.RadButtonElement DeleteSuspectElement;
    /// <summary>
    /// Holds the CSV import and grid export buttons; like the editing group, it is enabled only
    /// while a database is open.
    /// </summary>
    private Telerik.WinControls.UI.RadRibbonBarGroup utilsGroup;
    private Telerik.WinControls.UI.RadButtonElement importCSVFileElement;
    private Telerik.WinControls.UI.RadButtonElement exportGridElement;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup4;
    private Telerik.WinControls.UI.RadButtonElement AboutButton;
    /// <summary>
    /// mainForm_Load publishes this grid through AppState.mainGrid once GridHelper has configured
    /// it.
    /// </summary>
    private Telerik.WinControls.UI.RadGridView mainGrid;
    private Telerik.WinControls.UI.RadLabelElement dbLabel;
    private Telerik.WinControls.UI.RadLabelElement activeDbLabel;
    private Telerik.WinControls.UI.CommandBarSeparator radCommandBarSeparator2;
    private Telerik.WinControls.UI.RadLabelElement rowsWarningLabel;
    /// <summary>
    /// Shows the visible and total row counts through updateNbrViewedRowsUI, and is cleared when
    /// the database is closed.
    /// </summary>
    private Telerik.WinControls.UI.RadLabelElement rowsLabel;
    private Telerik.WinControls.UI.RadButtonElement EditSuspectElement;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup6;
    private Telerik.WinControls.UI.RadButtonElement exportCsvElement;
    private Telerik.WinControls.UI.RadButtonElement filterElement;
    private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup5;
    private Telerik.WinControls.UI.RadButtonElement configurationElement;

    #endregion Designer lines ===================================================================

    //------------------------------------------------------------------------------------------

    #region Initialization ======================================================================

    ///<summary>Constructor</summary>
    public MainForm()
    {
        // initUI only builds and wires the controls; database and grid setup waits for the Load
        // event, which initUI subscribes to.
        initUI();
    }

    ///<summary>Called when the main form is being loaded</summary>
    private void mainForm_Load(object sender, EventArgs e)
    {
        RibbonStyler.setRibbonRenderer(this.RibbonBar);
        // This same StringTable entry is used for the ribbon text, the window text and the caption
        // of each confirmation MessageBox in this form.
        UserMessages.setAppTitle(StringTable.Get(622057340));
        UserMessages.initLog();
        UserMessages.setMainForm(this);

        // Without the provider the form closes here, before the local folder and the grid are set
        // up, and the rest of Load is skipped.
        if (!ConnectionStrings.checkProvider())
        {
            this.Close();
            return;
        }

        // This folder is where the create and open dialogs start; configurationElement_Click can
        // replace it later.
        AppState.localDBDir = PathDefaults.getLocalDBDir();

        // Configures the grid once, with cell selection, before any data is bound; openDatabase
        // later only swaps its DataSource.
        GridHelper.initDataGrid(mainGrid, new GridOptions() { SelectionMode = GridViewSelectionMode.CellSelect });
        AppState.mainGrid = mainGrid;
    }

    ///<summary>Releases the resources used by the form</summary>
    protected override void Dispose(bool disposing)
    {
        // Contained components are released only on explicit disposal, when disposing is true, not
        // on the finalizer path.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    ///<summary>Builds the form's controls</summary>
    private void initUI()
    {
        // Supplies the button images and the form icon stored for MainForm; each GetObject key
        // below comes from StringTable.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.radRibbonBar1 = new Telerik.WinControls.UI.RadRibbonBar();
        this.radRibbonBarTab1 = new Telerik.WinControls.UI.RibbonTab();
        this.radRibbonBarGroup1 = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.CreateDatabaseElement = new Telerik.WinControls.UI.RadButtonElement();
        this.OpenDatabaseElement = new Telerik.WinControls.UI.RadButtonElement();
        this.SaveDatabaseElement = new Telerik.WinControls.UI.RadButtonElement();
        this.CloseDatabaseElement = new Telerik.WinControls.UI.RadButtonElement();
        this.radRibbonBarGroup2 = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.AddSuspectElement = new Telerik.WinControls.UI.RadButtonElement();
        this.EditSuspectElement = new Telerik.WinControls.UI.RadButtonElement();
        this.DeleteSuspectElement = new Telerik.WinControls.UI.RadButtonElement();
        this.filterElement = new Telerik.WinControls.UI.RadButtonElement();
        this.utilsGroup = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.importCSVFileElement = new Telerik.WinControls.UI.RadButtonElement();
        this.exportGridElement = new Telerik.WinControls.UI.RadButtonElement();
        this.radRibbonBarGroup5 = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.configurationElement = new Telerik.WinControls.UI.RadButtonElement();
        this.radRibbonBarGroup6 = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.exportCsvElement = new Telerik.WinControls.UI.RadButtonElement();
        this.radRibbonBarGroup4 = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.AboutButton = new Telerik.WinControls.UI.RadButtonElement();
        this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
        this.dbLabel = new Telerik.WinControls.UI.RadLabelElement();
        this.activeDbLabel = new Telerik.WinControls.UI.RadLabelElement();
        this.radCommandBarSeparator2 = new Telerik.WinControls.UI.CommandBarSeparator();
        this.rowsWarningLabel = new Telerik.WinControls.UI.RadLabelElement();
        this.rowsLabel = new Telerik.WinControls.UI.RadLabelElement();
        this.EditingPanel = new System.Windows.Forms.Panel();
        this.mainGrid = new Telerik.WinControls.UI.RadGridView();
        ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
        // BeginInit and SuspendLayout hold back layout while the properties below are set; the
        // matching EndInit and ResumeLayout calls at the end of this method must stay paired with
        // them.
        this.EditingPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainGrid.MasterTemplate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        //
        // radRibbonBar1
        //
        this.radRibbonBar1.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] { this.radRibbonBarTab1 });
        this.radRibbonBar1.Location = new System.Drawing.Point(0, 0);
        this.radRibbonBar1.Name = StringTable.Get(622055937);
        this.radRibbonBar1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
        this.radRibbonBar1.Size = new System.Drawing.Size(1016, 167);
        this.radRibbonBar1.StartButtonImage = null;
        this.radRibbonBar1.TabIndex = 0;
        this.radRibbonBar1.Text = StringTable.Get(622057340);
        //
        // radRibbonBarTab1
        //
        this.radRibbonBarTab1.IsSelected = true;
        // The groups appear on the tab from left to right in this array's order.
        this.radRibbonBarTab1.Items.AddRange(new Telerik.WinControls.RadItem[] { this.radRibbonBarGroup1, this.radRibbonBarGroup2, this.utilsGroup, this.radRibbonBarGroup5, this.radRibbonBarGroup6, this.radRibbonBarGroup4 });
        this.radRibbonBarTab1.Name = StringTable.Get(622056053);
        this.radRibbonBarTab1.Text = StringTable.Get(622056041);
        this.radRibbonBarTab1.UseMnemonic = false;
        //
        // radRibbonBarGroup1
        //
        this.radRibbonBarGroup1.Items.AddRange(new Telerik.WinControls.RadItem[] { this.CreateDatabaseElement, this.OpenDatabaseElement, this.SaveDatabaseElement, this.CloseDatabaseElement });
        this.radRibbonBarGroup1.Name = StringTable.Get(622056020);
        this.radRibbonBarGroup1.Text = StringTable.Get(622056116);
        //
        // CreateDatabaseElement
        //
        this.CreateDatabaseElement.AutoSize = false;
        this.CreateDatabaseElement.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
        this.CreateDatabaseElement.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(622056099));
        this.CreateDatabaseElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.CreateDatabaseElement.Name = StringTable.Get(622056095);
        this.CreateDatabaseElement.Text = StringTable.Get(622056181);
        this.CreateDatabaseElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.CreateDatabaseElement.ToolTipText = StringTable.Get(622056191);
        this.CreateDatabaseElement.Click += new System.EventHandler(this.createDbElement_Click);
        //
        // OpenDatabaseElement
        //
        this.OpenDatabaseElement.AutoSize = false;
        this.OpenDatabaseElement.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
        this.OpenDatabaseElement.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(622056153));
        this.OpenDatabaseElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.OpenDatabaseElement.Name = StringTable.Get(622055734);
        this.OpenDatabaseElement.Text = StringTable.Get(622055725);
        this.OpenDatabaseElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.OpenDatabaseElement.ToolTipText = StringTable.Get(622055704);
        this.OpenDatabaseElement.Click += new System.EventHandler(this.openDbElement_Click);
        //
        // SaveDatabaseElement
        //
        this.SaveDatabaseElement.AutoSize = false;
        this.SaveDatabaseElement.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
        // Save starts disabled because nothing has changed yet; the edit handlers turn it on.
        this.SaveDatabaseElement.Enabled = false;
        this.SaveDatabaseElement.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(622055692));
        this.SaveDatabaseElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.SaveDatabaseElement.Name = StringTable.Get(622055785);
        this.SaveDatabaseElement.Text = StringTable.Get(622055744);
        this.SaveDatabaseElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.SaveDatabaseElement.ToolTipText = StringTable.Get(622055755);
        this.SaveDatabaseElement.Click += new System.EventHandler(this.saveDbElement_Click);
        //
        // CloseDatabaseElement
        //
        this.CloseDatabaseElement.AutoSize = false;
        this.CloseDatabaseElement.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
        // Close starts disabled; only databaseOpenUiUpdate(true) turns it on, after a successful
        // open.
        this.CloseDatabaseElement.Enabled = false;
        this.CloseDatabaseElement.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(622055871));
        this.CloseDatabaseElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.CloseDatabaseElement.Name = StringTable.Get(622055837);
        this.CloseDatabaseElement.Text = StringTable.Get(622055925);
        this.CloseDatabaseElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.CloseDatabaseElement.ToolTipText = StringTable.Get(622055905);
        this.CloseDatabaseElement.Click += new System.EventHandler(this.closeDbElement_Click);
        //
        // radRibbonBarGroup2
        //
        this.radRibbonBarGroup2.Enabled = false;
        // This group was disabled just above, so its buttons do nothing until a database is open.
        this.radRibbonBarGroup2.Items.AddRange(new Telerik.WinControls.RadItem[] { this.AddSuspectElement, this.EditSuspectElement, this.DeleteSuspectElement, this.filterElement });
        this.radRibbonBarGroup2.Name = StringTable.Get(622055894);
        this.radRibbonBarGroup2.Text = StringTable.Get(622049911);
        //
        // AddSuspectElement
        //
        this.AddSuspectElement.AutoSize = false;
        this.AddSuspectElement.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
        this.AddSuspectElement.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(622055477));
        this.AddSuspectElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.AddSuspectElement.Name = StringTable.Get(622055440);
        this.AddSuspectElement.Text = StringTable.Get(622039308);
        this.AddSuspectElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.AddSuspectElement.ToolTipText = StringTable.Get(622045521);
        this.AddSuspectElement.Click += new System.EventHandler(this.addSuspectButton_Click);
        //
        // EditSuspectElement
        //
        this.EditSuspectElement.AutoSize = false;
        this.EditSuspectElement.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
        this.EditSuspectElement.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(622055429));
        this.EditSuspectElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.EditSuspectElement.Name = StringTable.Get(622055521);
        this.EditSuspectElement.Text = StringTable.Get(622055511);
        this.EditSuspectElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.EditSuspectElement.ToolTipText = StringTable.Get(622045517);
        this.EditSuspectElement.Click += new System.EventHandler(this.editSuspectButton_Click);
        //
        // DeleteSuspectElement
        //
        this.DeleteSuspectElement.AutoSize = false;
        this.DeleteSuspectElement.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
        this.DeleteSuspectElement.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(622055490));
        this.DeleteSuspectElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.DeleteSuspectElement.Name = StringTable.Get(622055584);
        this.DeleteSuspectElement.Text = StringTable.Get(622055576);
        this.DeleteSuspectElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.DeleteSuspectElement.ToolTipText = StringTable.Get(622055557);
        this.DeleteSuspectElement.Click += new System.EventHandler(this.deleteSuspectButton_Click);
        //
        // filterElement
        //
        this.filterElement.AutoSize = false;
        this.filterElement.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
        this.filterElement.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(622055651));
        this.filterElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.filterElement.Name = StringTable.Get(622055647);
        this.filterElement.Text = StringTable.Get(622059317);
        this.filterElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.filterElement.ToolTipText = StringTable.Get(622057225);
        this.filterElement.Click += new System.EventHandler(this.filterButton_Click);
        //
        // utilsGroup
        //
        this.utilsGroup.Enabled = false;
        // Also starts disabled, because import and export both work on gridTable, which exists
        // only while a database is open.
        this.utilsGroup.Items.AddRange(new Telerik.WinControls.RadItem[] { this.importCSVFileElement, this.exportGridElement });
        this.utilsGroup.Name = StringTable.Get(622059296);
        this.utilsGroup.Text = StringTable.Get(622059266);
        //
        // importCSVFileElement
        //
        this.importCSVFileElement.AutoSize = false;
        this.importCSVFileElement.Bounds = new System.Drawing.Rectangle(0, 0, 60, 66);
        this.importCSVFileElement.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(622059379));
        this.importCSVFileElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.importCSVFileElement.Name = StringTable.Get(622059348);
        this.importCSVFileElement.Text = StringTable.Get(622059343);
        this.importCSVFileElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.importCSVFileElement.ToolTipText = StringTable.Get(622059452);
        this.importCSVFileElement.Click += new System.EventHandler(this.importCSVFileButton_Click);
        //
        // exportGridElement
        //
        this.exportGridElement.AutoSize = false;
        this.exportGridElement.Bounds = new System.Drawing.Rectangle(0, 0, 60, 66);
        this.exportGridElement.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(622059438));
        this.exportGridElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.exportGridElement.Name = StringTable.Get(622059407);
        this.exportGridElement.Text = StringTable.Get(622049664);
        this.exportGridElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.exportGridElement.ToolTipText = StringTable.Get(622059498);
        this.exportGridElement.Click += new System.EventHandler(this.exportGridElement_Click);
        //
        // radRibbonBarGroup5
        //
        this.radRibbonBarGroup5.Items.AddRange(new Telerik.WinControls.RadItem[] { this.configurationElement });
        this.radRibbonBarGroup5.Name = StringTable.Get(622059484);
        this.radRibbonBarGroup5.Text = StringTable.Get(622059064);
        //
        // configurationElement
        //
        this.configurationElement.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
        this.configurationElement.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(622059043));
        this.configurationElement.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
        this.configurationElement.Name = StringTable.Get(622059034);
        this.configurationElement.Text = StringTable.Get(622049345);
        this.configurationElement.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.configurationElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.configurationElement.ToolTipText = StringTable.Get(622059019);
        this.configurationElement.Click += new System.EventHandler(this.configurationElement_Click);
        //
        // radRibbonBarGroup6
        //
        this.radRibbonBarGroup6.Items.AddRange(new Telerik.WinControls.RadItem[] { this.exportCsvElement });
        this.radRibbonBarGroup6.Name = StringTable.Get(622059107);
        this.radRibbonBarGroup6.Text = StringTable.Get(622059072);
        //
        // exportCsvElement
        //
        this.exportCsvElement.AutoSize = true;
        this.exportCsvElement.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(622059084));
        this.exportCsvElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.exportCsvElement.Name = StringTable.Get(622059182);
        this.exportCsvElement.Text = StringTable.Get(622059146);
        this.exportCsvElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.exportCsvElement.ToolTipText = StringTable.Get(622059262);
        this.exportCsvElement.Click += new System.EventHandler(this.exportCsvElement_Click);
        //
        // radRibbonBarGroup4
        //
        this.radRibbonBarGroup4.Items.AddRange(new Telerik.WinControls.RadItem[] { this.AboutButton });
        this.radRibbonBarGroup4.Name = StringTable.Get(622059230);
        this.radRibbonBarGroup4.Text = StringTable.Get(622046374);
        //
        // AboutButton
        //
        this.AboutButton.AutoSize = false;
        this.AboutButton.Bounds = new System.Drawing.Rectangle(0, 0, 52, 66);
        // The text is set, but DisplayStyle.Image shows only the icon on the button.
        this.AboutButton.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
        this.AboutButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(622058811));
        this.AboutButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.AboutButton.Name = StringTable.Get(622058774);
        this.AboutButton.Text = StringTable.Get(622046374);
        this.AboutButton.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        this.AboutButton.ToolTipText = StringTable.Get(622058763);
        this.AboutButton.Click += new System.EventHandler(this.AboutElement_Click);
        //
        // radStatusStrip1
        //
        this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] { this.dbLabel, this.activeDbLabel, this.radCommandBarSeparator2, this.rowsWarningLabel, this.rowsLabel });
        this.radStatusStrip1.Location = new System.Drawing.Point(0, 689);
        this.radStatusStrip1.Name = StringTable.Get(622058879);
        this.radStatusStrip1.Size = new System.Drawing.Size(1016, 26);
        this.radStatusStrip1.SizingGrip = false;
        this.radStatusStrip1.TabIndex = 1;
        //
        // dbLabel
        //
        this.dbLabel.Name = StringTable.Get(622058837);
        // SetSpring(false) keeps each status item at its own width instead of stretching it across
        // the strip.
        this.radStatusStrip1.SetSpring(this.dbLabel, false);
        this.dbLabel.Text = StringTable.Get(622058828);
        this.dbLabel.TextWrap = true;
        //
        // activeDbLabel
        //
        this.activeDbLabel.Name = StringTable.Get(622058940);
        this.radStatusStrip1.SetSpring(this.activeDbLabel, false);
        // Empty until openDatabase writes the opened file path here; Close clears it again.
        this.activeDbLabel.Text = string.Empty;
        this.activeDbLabel.TextWrap = true;
        //
        // radCommandBarSeparator2
        //
        this.radCommandBarSeparator2.Name = StringTable.Get(622058926);
        this.radStatusStrip1.SetSpring(this.radCommandBarSeparator2, false);
        this.radCommandBarSeparator2.VisibleInOverflowMenu = false;
        //
        // rowsWarningLabel
        //
        this.rowsWarningLabel.Name = StringTable.Get(622058889);
        this.radStatusStrip1.SetSpring(this.rowsWarningLabel, false);
        // Fixed text; no handler here changes this label afterwards.
        this.rowsWarningLabel.Text = StringTable.Get(622058976);
        this.rowsWarningLabel.TextWrap = true;
        //
        // rowsLabel
        //
        this.rowsLabel.Name = StringTable.Get(622045099);
        this.radStatusStrip1.SetSpring(this.rowsLabel, false);
        this.rowsLabel.Text = string.Empty;
        this.rowsLabel.TextWrap = true;
        //
        // EditingPanel
        //
        this.EditingPanel.Controls.Add(this.mainGrid);
        // The grid fills this panel, and the panel fills the space the ribbon and status strip
        // leave.
        this.EditingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.EditingPanel.Location = new System.Drawing.Point(0, 167);
        this.EditingPanel.Name = StringTable.Get(622058991);
        this.EditingPanel.Size = new System.Drawing.Size(1016, 522);
        this.EditingPanel.TabIndex = 2;
        //
        // mainGrid
        //
        this.mainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainGrid.Location = new System.Drawing.Point(0, 0);
        this.mainGrid.Name = StringTable.Get(622045088);
        this.mainGrid.Size = new System.Drawing.Size(1016, 522);
        this.mainGrid.TabIndex = 0;
        this.mainGrid.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.mainGrid_FilterChanged);
        //
        // MainForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1016, 715);
        // The Fill-docked panel is added first, so WinForms docks it last and it takes whatever
        // space the other two controls leave.
        this.Controls.Add(this.EditingPanel);
        this.Controls.Add(this.radStatusStrip1);
        this.Controls.Add(this.radRibbonBar1);
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Get(622058972));
        this.Name = StringTable.Get(622058957);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(622057340);
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        // The closing handler asks for confirmation when unsaved changes exist.
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
        // Load runs the provider check and the grid setup after construction.
        this.Load += new System.EventHandler(this.mainForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
        this.EditingPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mainGrid.MasterTemplate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion Initialization ===================================================================

    //------------------------------------------------------------------------------------------

    #region File buttons ========================================================================

    ///<summary>Called when the "Create Database" form element is pressed</summary>
    private void createDbElement_Click(object sender, EventArgs e)
    {
        string path;
        using (SaveFileDialog diag = new SaveFileDialog())
        {
            diag.Filter = StringTable.Get(622057390);
            diag.InitialDirectory = AppState.localDBDir;
            // A cancelled dialog leaves everything unchanged and creates no file.
            if (diag.ShowDialog() != DialogResult.OK)
                return;
            path = diag.FileName;
        }
        // Creates the empty SQLite database file at the chosen path before any connection to it is
        // opened.
        SQLiteConnection.CreateFile(path);
        // A short-lived connection runs the schema command from StringTable; the using blocks
        // close it before openDatabase builds its own adapter on the same path.
        using (SQLiteConnection dbConnection = new SQLiteConnection(ConnectionStrings.getConnectionString(path)))
        {
            dbConnection.Open();
            using (SQLiteCommand command = new SQLiteCommand(StringTable.Get(622057352), dbConnection))
                command.ExecuteNonQuery();
        }
        // Passes false so TableValidator is skipped for a file whose structure was just built by
        // the command above.
        if (openDatabase(path, false))
            UserMessages.feedback(StringTable.Get(622057036));
    }

    ///<summary>Called when the "Open Database" form element is pressed</summary>
    private void openDbElement_Click(object sender, EventArgs e)
    {
        string path;
        using (OpenFileDialog diag = new OpenFileDialog())
        {
            diag.Filter = StringTable.Get(622057390);
            diag.InitialDirectory = AppState.localDBDir;
            if (diag.ShowDialog() != DialogResult.OK)
                return;
            path = diag.FileName;
        }

        // Files from disk are opened with checkFile true, so TableValidator runs before the grid
        // is bound.
        if (openDatabase(path, true))
            UserMessages.feedback(StringTable.Get(622057105));
    }

    ///<summary>Attempts to open the specified database file and feed the grid</summary>
    ///<param name="path">full file path of the database file</param>
    ///<param name="checkFile">true to check the file structure for consistency; false to skip the check</param>
    ///<returns>true if the database has been opened and the grid fed; false otherwise</returns>
    private bool openDatabase(string path, bool checkFile)
    {
        // This select query drives Fill; the command builder later derives the insert, update and
        // delete commands for Save from it.
        string query = StringTable.Get(622057205);
        string connectionString = ConnectionStrings.getConnectionString(path);
        // AddWithKey copies the primary key into gridTable's schema during Fill;
        // SQLiteCommandBuilder needs that key to build the UPDATE and DELETE statements that
        // saveDbElement_Click runs.
        gridDataAdapter = new SQLiteDataAdapter(query, connectionString) { MissingSchemaAction = MissingSchemaAction.AddWithKey };
        // Constructing the builder over the adapter attaches it; it is kept in a field so
        // closeDbElement_Click can dispose it.
        gridCommBuilder = new SQLiteCommandBuilder(gridDataAdapter);
        // A new table is made for each open, so nothing carries over from a previously closed
        // database.
        gridTable = new DataTable();
        try
        {
            //Fill database over the grid
            gridDataAdapter.Fill(gridTable);
        }
        catch(Exception exc)
        {
            // Any exception from Fill is shown to the user and reported as false before the grid
            // or the ribbon changes.
            UserMessages.feedbackError(exc.Message);
            return false;
        }
        // Validation runs only when checkFile is true; a failed check returns false without
        // binding the grid or enabling anything.
        if (checkFile && !TableValidator.ValidateDatabase(gridTable))
            return false;

        //Hide the ID column
        mainGrid.DataSource = gridTable;
        // The column is looked up by its StringTable name, so the loaded table must contain that
        // column or this indexer fails.
        mainGrid.Columns[StringTable.Get(622043741)].IsVisible = false;

        // Sizes columns from the displayed cells only, which limits the work on large tables.
        mainGrid.BestFitColumns(BestFitColumnMode.DisplayedCells);

        // Switches the ribbon to the opened state: create and open off, close and both data groups
        // on, and save off because nothing has changed yet.
        databaseOpenUiUpdate(true);

        // Refreshes the row-count label and enables the per-record buttons only when the table
        // already has rows.
        assessPostIOTasks();

        //Update UI
        activeDbLabel.Text = path;
        return true;
    }

    ///<summary>Disable/enable UI elements based on the status of the current database</summary>
    private void databaseOpenUiUpdate(bool dbStatus)
    {
        // Create and Open are offered only while nothing is open, so a new database can replace
        // the current one only after Close.
        CreateDatabaseElement.Enabled = !dbStatus;
        OpenDatabaseElement.Enabled = !dbStatus;
        // Save is off in both states: a database just opened has no changes, and after a close
        // there is nothing to save.
        SaveDatabaseElement.Enabled = false;
        CloseDatabaseElement.Enabled = dbStatus;
        radRibbonBarGroup2.Enabled = dbStatus;
        utilsGroup.Enabled = dbStatus;
    }

    ///<summary>Called when the "Save Database" form element is pressed</summary>
    private void saveDbElement_Click(object sender, EventArgs e)
    {
        // Update runs the builder's generated commands for each added, modified and deleted row in
        // gridTable; by default the adapter then accepts those changes, so the next Save sends
        // only later edits.
        gridDataAdapter.Update(gridTable);
        UserMessages.feedback(StringTable.Get(622057168));
        // Clearing the flag tells Close and form closing that no changes are pending.
        SaveDatabaseElement.Enabled = false;
    }

    ///<summary>Called when the "Close Database" form element is pressed</summary>
    private void closeDbElement_Click(object sender, EventArgs e)
    {
        // Goes ahead when Save is disabled, or when the user answers OK; the prompt appears only
        // when Save is enabled, because && short-circuits. Example: with Save disabled the test is
        // !(false && …) = true, so the database closes with no prompt. Button2 (Cancel) is the
        // default, so Enter keeps the database open.
        if(!(SaveDatabaseElement.Enabled && MessageBox.Show(StringTable.Get(622056755), StringTable.Get(622057340), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.OK))
        {
            // Unbinds the grid before the table is disposed, so the grid no longer reads from it.
            mainGrid.DataSource = null;
            gridTable.Dispose();
            gridTable = null;
            // Builder and adapter are disposed and cleared together, matching how openDatabase
            // creates them.
            gridCommBuilder.Dispose();
            gridCommBuilder = null;
            gridDataAdapter.Dispose();
            gridDataAdapter = null;
            // Returns the ribbon to the state it had before any database was opened.
            databaseOpenUiUpdate(false);

            //Update UI
            activeDbLabel.Text = string.Empty;
            // The row count no longer applies once the table is gone.
            rowsLabel.Text = string.Empty;
        }
    }

    #endregion File buttons =====================================================================

    //------------------------------------------------------------------------------------------

    #region Editing buttons =====================================================================

    ///<summary>Called when the "Add Suspect" form element is pressed</summary>
    private void addSuspectButton_Click(object sender, EventArgs e)
    {
        // Passing null opens the editor for a new record; on OK the entered values come back in
        // the form's Tag as RecordData.
        RecordEditorForm m = new RecordEditorForm(null);
        try
        {
            if (m.ShowDialog() == DialogResult.OK)
            {
                RecordData newCard = (RecordData)m.Tag;
                // Values are positional, so they must match gridTable's column order; the first
                // slot, the key column, gets null. The row exists only in memory until Save.
                gridTable.Rows.Add(null, newCard.firstName, newCard.lastName, newCard.address, newCard.city, newCard.zip, newCard.phones);
                // Marks the data as changed, so Save becomes available and closing asks for
                // confirmation.
                SaveDatabaseElement.Enabled = true;
                // The first row added can switch on the edit, delete, filter and export buttons,
                // which stay off while the table is empty.
                assessPostIOTasks();
                mainGrid.BestFitColumns(BestFitColumnMode.DisplayedCells);
            }
        }
        finally
        {
            // The dialog is disposed in finally, so this also happens if reading Tag or adding the
            // row throws.
            m.Dispose();
        }
    }

    ///<summary>Called when the "Delete Suspect" form element is pressed</summary>
    private void deleteSuspectButton_Click(object sender, EventArgs e)
    {
        // A null SelectedRows collection counts as zero selected rows.
        int num = mainGrid.SelectedRows == null? 0 : mainGrid.SelectedRows.Count;
        if(num != 0)
        {
            // One row gets a fixed question; several rows get a format string with the count as
            // its argument, for example 3.
            string question = (num == 1)? StringTable.Get(622056881) : string.Format(StringTable.Get(622056785), num);
            // Unlike Close and form closing, OK is the default button here.
            if(MessageBox.Show(question, StringTable.Get(622057340), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                // Deletes the selected rows through the grid, which removes them from the bound
                // gridTable; the file itself changes only when Save runs.
                mainGrid.GridNavigator.DeleteSelectedRows();
                SaveDatabaseElement.Enabled = true;
                assessPostIOTasks();
                // Columns are refitted because the widest remaining cell may have changed.
                mainGrid.BestFitColumns(BestFitColumnMode.DisplayedCells);
            }
        }
        else
        {
            UserMessages.feedbackError(StringTable.Get(622056876));
        }
    }

    ///<summary>Called when the "Edit Suspect" form element is pressed</summary>
    private void editSuspectButton_Click(object sender, EventArgs e)
    {
        // Exactly one selected row is required; zero rows or several rows lead to the error
        // message below.
        if(mainGrid.SelectedRows != null && mainGrid.SelectedRows.Count == 1)
        {
            GridViewRowInfo row = mainGrid.SelectedRows[0];
            // Fills the editor's input from the row's cells, each looked up by its StringTable
            // column name.
            RecordData card = new RecordData()
            {
                firstName = (string)row.Cells[StringTable.Get(622036679)].Value,
                lastName = (string)row.Cells[StringTable.Get(622036238)].Value,
                address = (string)row.Cells[StringTable.Get(622043813)].Value,
                city = (string)row.Cells[StringTable.Get(622039832)].Value,
                zip = (string)row.Cells[StringTable.Get(622043718)].Value,
                phones = (string)row.Cells[StringTable.Get(622043792)].Value
            };
            // The editor starts from the current values and, on OK, returns the edited record in
            // Tag.
            RecordEditorForm m = new RecordEditorForm(card);
            try
            {
                if (m.ShowDialog() == DialogResult.OK)
                {
                    card = (RecordData)m.Tag;
                    // Writes the edited values back into the same row object that was taken before
                    // the dialog opened.
                    row.Cells[StringTable.Get(622036679)].Value = card.firstName;
                    row.Cells[StringTable.Get(622036238)].Value = card.lastName;
                    row.Cells[StringTable.Get(622043813)].Value = card.address;
                    row.Cells[StringTable.Get(622039832)].Value = card.city;
                    row.Cells[StringTable.Get(622043718)].Value = card.zip;
                    row.Cells[StringTable.Get(622043792)].Value = card.phones;
                    // With a DataTable source the bound item is a DataRowView; EndEdit commits the
                    // pending cell edits into the DataRow so it is marked Modified and Save sends
                    // it. Other bound item types are skipped by the as cast.
                    IEditableObject editor = row.DataBoundItem as IEditableObject;
                    if (editor != null)
                        editor.EndEdit();
                    SaveDatabaseElement.Enabled = true;
                    mainGrid.BestFitColumns(BestFitColumnMode.DisplayedCells);
                }
            }
            finally
            {
                // Disposed in finally, so an exception in the write-back still releases the
                // dialog.
                m.Dispose();
            }
        }
        else
        {
            UserMessages.feedbackError(StringTable.Get(622056714));
        }
    }

    ///<summary>Called when the "Filter" form element is pressed</summary>
    private void filterButton_Click(object sender, EventArgs e)
    {
        // FilterDialog is built without arguments; this handler only responds to its OK result.
        FilterDialog m = new FilterDialog();
        try
        {
            if (m.ShowDialog() == DialogResult.OK)
            {
                // An OK from the dialog sets the unsaved-changes flag in the same way as the other
                // edit paths.
                SaveDatabaseElement.Enabled = true;
                mainGrid.BestFitColumns(BestFitColumnMode.DisplayedCells);
            }
        }
        finally
        {
            m.Dispose();
        }
    }
    #endregion Editing buttons ==================================================================

    //------------------------------------------------------------------------------------------

    #region Utils buttons ========================================================================

    ///<summary>Called when the "Import CSV" button is clicked by the user</summary>
    private void importCSVFileButton_Click(object sender, EventArgs e)
    {
        // The button delegates to importCsvFile.
        importCsvFile();
    }

    ///<summary>Imports data from CSV files</summary>
    private void importCsvFile()
    {
        string csvFilePath;
        DataTable csvTable;
        // browseCsvFile returns the chosen path and the parsed table; false ends the import with
        // gridTable unchanged.
        if (!ImportSource.browseCsvFile(out csvFilePath, out csvTable))
            return;

        //Alternative forms of provided column names
        string[][] alternatives = new string[][]
        {
            //Entry order must match order below (firstName and lastName are mandatory in this order)
            new string[] { StringTable.Get(622036679), StringTable.Get(622056953) },
            new string[] { StringTable.Get(622036238), StringTable.Get(622056935) },
            new string[] { StringTable.Get(622043813) },
            new string[] { StringTable.Get(622039832) },
            new string[] { StringTable.Get(622043718) },
            new string[] { StringTable.Get(622043792) }
        };

        //Normalize all
        for (int i = 0; i < alternatives.Length; i++)
            for (int j = 0; j < alternatives[i].Length; j++)
                alternatives[i][j] = ColumnMapper.normalizeName(alternatives[i][j]);

        // From its use below, found[i] tells whether entry i of alternatives matched a CSV column,
        // and columnFoundAs[i] names the matched CSV column; only a zero return is checked here.
        bool[] found;
        string[] columnFoundAs;
        // Zero recognised columns means nothing in the file can be mapped.
        if (ColumnMapper.countColumns(alternatives, csvTable, out found, out columnFoundAs) == 0)
        {
            UserMessages.feedbackError(StringTable.Get(622056921));
            return;
        }
        // Import stops only when neither name column was found; one of the two is enough to go on.
        if(!found[0] && !found[1])
        {
            //First and/or last names not found
            UserMessages.feedbackError(StringTable.Get(622056461));
            return;
        }

        // Decided once, from the first CSV row's first-name cell containing a StringTable marker;
        // an empty CSV or a missing first-name column gives false.
        bool phonesAllInOne = found[0] && csvTable.Rows.Count != 0 && ((String)csvTable.Rows[0][columnFoundAs[0]]).Contains(StringTable.Get(622039355));

        // Counts only the rows actually added, not the rows read.
        int imported = 0;
        // Slot 0 stays null for the key column, and slots 1 to 6 take the six mapped fields; the
        // same array is refilled for each CSV row.
        string[] row = new string[7]; //Container for data to be imported
        DataRowCollection rows = gridTable.Rows;
        foreach(DataRow csvRow in csvTable.Rows)
        {
            //Copy CSV table row to database table row
            for(int c=0; c<6; c++)
            {
                // Unmatched fields become empty strings. The two name fields (c = 0 and 1) use
                // TextFormat.NONE and the other fields TextFormat.FINAL. Example: c = 2 reads the
                // CSV column matched for entry 2 into row[3].
                row[1 + c] = found[c]? TextNormalizer.getData((String)csvRow[columnFoundAs[c]], (c <= 1)? TextFormat.NONE : TextFormat.FINAL) : string.Empty;
            }
            if(row[1] != string.Empty || row[2] != string.Empty) //First and/or last names are present
            {
                if(phonesAllInOne)
                {
                    string str = row[1];
                    // With the marker seen, the first name is cut before its first '('; a '(' at
                    // index 0 or no '(' leaves it whole. Example: "Ann (x)" gives index 4 and
                    // becomes "Ann ".
                    int parenPos = str.IndexOf('(');
                    if(parenPos > 0)
                    {
                        row[1] = str.Substring(0, parenPos);
                    }
                }
                // Adds a new row to gridTable built from the array's current values; it stays
                // pending until Save.
                rows.Add(row);
                ++imported;
            }
        }
        if (imported != 0)
        {
            // Moves the selection to the grid's last row and refits the columns for the added
            // data.
            mainGrid.GridNavigator.SelectLastRow();
            mainGrid.BestFitColumns(BestFitColumnMode.DisplayedCells);
            SaveDatabaseElement.Enabled = true;
            assessPostIOTasks();
            // The message reports the number of rows added, not the number of CSV lines read.
            UserMessages.feedback(string.Format(StringTable.Get(622056616), imported));
        }
        else
        {
            // Reached when every CSV row lacked both names, so gridTable is unchanged and Save
            // keeps its current state.
            UserMessages.feedbackError(StringTable.Get(622056577));
        }
    }

    ///<summary>Called when the "Export" form element is pressed</summary>
    private void exportGridElement_Click(object sender, EventArgs e)
    {
        // ChildRows holds the rows the grid currently shows, so a filter that hides every row also
        // blocks the export.
        if(mainGrid.ChildRows.Count == 0)
        {
            UserMessages.feedbackError(StringTable.Get(622056224));
            return;
        }
        DataTable listTable;
        // convertGridToTable builds listTable from the grid; a false result ends the export
        // silently here.
        if (!GridHelper.convertGridToTable(mainGrid, out listTable, true))
            return;

        // The same StringTable title is passed to the table preparation and to the export call.
        TablePreview.prepareTable(listTable, StringTable.Get(622056697));
        // Exports listTable as the only sheet in Xlsx format; the success message counts the
        // grid's visible rows at that moment.
        if (TableExporter.export(new DataTable[] { listTable }, ExportFormat.Xlsx, StringTable.Get(622056697), true, true, null))
            UserMessages.feedback(string.Format(StringTable.Get(622056663), mainGrid.ChildRows.Count));
    }

    ///<summary>Called when the "Export CSV" form element is pressed</summary>
    private void exportCsvElement_Click(object sender, EventArgs e)
    {
        string path;
        using(SaveFileDialog diag = new SaveFileDialog())
        {
            // The default file name, the filter and the start folder (AppPaths.workingCsvDir) are
            // all preset before the dialog opens.
            diag.FileName = StringTable.Get(622056216);
            diag.Filter = StringTable.Get(622056315);
            diag.InitialDirectory = AppPaths.workingCsvDir;
            if(diag.ShowDialog() != DialogResult.OK)
                return;
            path = diag.FileName;
        }
        // Writes the embedded resource named by the StringTable entry to the chosen path; the grid
        // and gridTable are not used here.
        extractLocalZipFile(StringTable.Get(622056279), path);
        // The message wraps the chosen path between two StringTable fragments.
        UserMessages.feedback(StringTable.Get(622039914) + path + StringTable.Get(622056336));
    }

    ///<summary>Extracts a file embedded in the local assembly</summary>
    ///<param name="resourceName">embedded resource piped as <path>.<resource></param>
    ///<param name="destinationPath">full file path to extract to</param>
    private void extractLocalZipFile(string resourceName, string destinationPath)
    {
        // Deleting first lets FileMode.CreateNew below succeed, since CreateNew throws when the
        // file already exists.
        if (File.Exists(destinationPath))
        {
            File.Delete(destinationPath);
        }

        // GetManifestResourceStream looks the name up in this assembly and returns null when no
        // resource has that name.
        using (var resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
        {
            using (var file = File.Open(destinationPath, FileMode.CreateNew))
            {
                if (resourceStream == null)
                    throw new FileNotFoundException(resourceName + StringTable.Get(622056435));

                // 10 KB buffer
                byte[] buffer = new byte[0x00002800];
                int read;
                // Copies in buffer-sized chunks until Read returns 0 at end of stream; only the
                // bytes actually read are written, so a short final chunk is handled.
                while ((read = resourceStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    file.Write(buffer, 0, read);
                }
                // Flushes before the using block closes the file.
                file.Flush();
            }
        }
    }

    #endregion Utils buttons ====================================================================

    //------------------------------------------------------------------------------------------

    #region Stats and helpers ===================================================================

    ///<summary>Called when something is changed in the filter form</summary>
    private void mainGrid_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
    {
        // Keeps the visible and total counts in the status strip current whenever the grid's
        // filter changes.
        updateNbrViewedRowsUI();
    }

    ///<summary>Performs necessary tasks after file I/O operations</summary>
    private void assessPostIOTasks()
    {
        // Reads gridTable, so it must run only while a database is open, as it does after an open
        // or an edit.
        updateNbrViewedRowsUI();
        // Uses all rows in gridTable, including rows a filter hides, to decide whether the
        // per-record buttons make sense.
        bool hasData = gridTable.Rows.Count != 0;
        EditSuspectElement.Enabled = hasData;
        DeleteSuspectElement.Enabled = hasData;
        filterElement.Enabled = hasData;
        exportGridElement.Enabled = hasData;
    }

    ///<summary>Updates the "rows" UI message</summary>
    private void updateNbrViewedRowsUI()
    {
        // ChildRows.Count (the rows left visible by filtering) and RowCount (all rows) fill
        // placeholders 0 and 1 of the StringTable pattern. Example: 12 of 40 rows shown passes 12
        // and 40.
        rowsLabel.Text = string.Format(StringTable.Get(622045121), mainGrid.ChildRows.Count, mainGrid.RowCount);
    }

    ///<summary>Called when the "Configuration" button is pressed</summary>
    private void configurationElement_Click(object sender, EventArgs e)
    {
        // The model carries the current folder into the settings dialog and marks it as a folder
        // browser rooted at PathDefaults.defaultFolder.
        var dialogParams = new SettingsModel(StringTable.Get(622056412))
        {
            selectedPath = AppState.localDBDir,
            isFolderBrowser = true,
            rootFolder = PathDefaults.defaultFolder,
            title = StringTable.Get(622037363),
            description = StringTable.Get(622046279)
        };
        SettingsForm m = new SettingsForm(dialogParams);
        try
        {
            if(m.ShowDialog() == DialogResult.OK)
            {
                // Only OK applies the new folder, read back from dialogParams.selectedPath; it
                // affects later create and open dialogs, not a database already open.
                AppState.localDBDir = dialogParams.selectedPath;
                UserMessages.feedback(StringTable.Get(622055987));
            }
        }
        finally
        {
            // Disposed in finally, so the dialog is released even if applying the setting throws.
            m.Dispose();
        }
    }

    ///<summary>Called when the "About" button is pressed</summary>
    private void AboutElement_Click(object sender, EventArgs e)
    {
        AboutForm m = new AboutForm();
        try
        {
            // Modal, and its result is ignored; the dialog is disposed in finally.
            m.ShowDialog();
        }
        finally
        {
            m.Dispose();
        }
    }
    #endregion Stats and helpers ================================================================

    //------------------------------------------------------------------------------------------

    #region Private methods =======================================================================

    ///<summary>Called when the form is closing</summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Asks only when unsaved changes exist; without them the form closes with no prompt.
        if (SaveDatabaseElement.Enabled)
        {
            // Any answer other than OK cancels the close. Cancel is the default button, so Enter
            // keeps the window open.
            e.Cancel = MessageBox.Show(StringTable.Get(622057304), StringTable.Get(622057340), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.OK;
        }
    }

    #endregion Private methods ==================================================================
}
