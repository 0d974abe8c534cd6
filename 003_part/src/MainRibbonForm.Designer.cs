using System;
using System.Data;
using System.IO;
using System.Linq;
using GMap.NET;
using SharpConfig;
using Telerik.WinControls;
using Telerik.WinControls.UI;

partial class MainRibbonForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainRibbonForm));
        this.cellIDRibbonBar = new Telerik.WinControls.UI.RadRibbonBar();
        this.HomeRibbonTab = new Telerik.WinControls.UI.RibbonTab();
        this.MapMenuGroup = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.buttonMap = new Telerik.WinControls.UI.RadButtonElement();
        this.buttonClear = new Telerik.WinControls.UI.RadButtonElement();
        this.QueryGroup = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.RadQueryWithParams = new Telerik.WinControls.UI.RadButtonElement();
        this.GoogleMapGroup = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.RadViewInGoogleMap = new Telerik.WinControls.UI.RadButtonElement();
        this.RadResultMenuGroup = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.RadMapResult = new Telerik.WinControls.UI.RadButtonElement();
        this.RadSettingsMenuGroup = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.SingleCellGroup = new Telerik.WinControls.UI.RadButtonElement();
        this.RadAboutMenuGroup = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.AboutMenuGroup = new Telerik.WinControls.UI.RadButtonElement();
        this.cellIDStatusStrip = new Telerik.WinControls.UI.RadStatusStrip();
        this.cellIdentityTitleLabel = new Telerik.WinControls.UI.RadLabelElement();
        this.cellIdentitySingleCell = new Telerik.WinControls.UI.RadLabelElement();
        this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
        this.cellAndTowerInfo = new Telerik.WinControls.UI.RadLabelElement();
        this.cellAndTowerStats = new Telerik.WinControls.UI.RadLabelElement();
        this.commandBarSeparator2 = new Telerik.WinControls.UI.CommandBarSeparator();
        this.resultCountTitleLabel = new Telerik.WinControls.UI.RadLabelElement();
        this.ResultCountLabel = new Telerik.WinControls.UI.RadLabelElement();
        this.RadPanel = new System.Windows.Forms.Panel();
        this.CellIDGrid = new Telerik.WinControls.UI.RadGridView();
        ((System.ComponentModel.ISupportInitialize)(this.cellIDRibbonBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cellIDStatusStrip)).BeginInit();
        this.RadPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.CellIDGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.CellIDGrid.MasterTemplate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // cellIDRibbonBar
        // 
        this.cellIDRibbonBar.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] {
        this.HomeRibbonTab});
        this.cellIDRibbonBar.Location = new System.Drawing.Point(0, 0);
        this.cellIDRibbonBar.Name = "cellIDRibbonBar";
        this.cellIDRibbonBar.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
        this.cellIDRibbonBar.Size = new System.Drawing.Size(952, 167);
        this.cellIDRibbonBar.StartButtonImage = null;
        this.cellIDRibbonBar.TabIndex = 0;
        this.cellIDRibbonBar.Text = "My Cell ID Database Tool";
        // 
        // HomeRibbonTab
        // 
        this.HomeRibbonTab.IsSelected = true;
        this.HomeRibbonTab.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.MapMenuGroup,
        this.QueryGroup,
        this.GoogleMapGroup,
        this.RadResultMenuGroup,
        this.RadSettingsMenuGroup,
        this.RadAboutMenuGroup});
        this.HomeRibbonTab.Name = "HomeRibbonTab";
        this.HomeRibbonTab.Text = "Home";
        this.HomeRibbonTab.UseMnemonic = false;
        // 
        // MapMenuGroup
        // 
        this.MapMenuGroup.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.buttonMap,
        this.buttonClear});
        this.MapMenuGroup.Name = "MapMenuGroup";
        this.MapMenuGroup.Text = "Filter";
        // 
        // buttonMap
        // 
        this.buttonMap.AutoSize = false;
        this.buttonMap.Bounds = new System.Drawing.Rectangle(0, 0, 54, 66);
        this.buttonMap.Image = ((System.Drawing.Image)(resources.GetObject("buttonMap.Image")));
        this.buttonMap.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
        this.buttonMap.Name = "buttonMap";
        this.buttonMap.Text = "Get Map";
        this.buttonMap.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.buttonMap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.buttonMap.ToolTipText = "Click to create the query";
        this.buttonMap.Click += new System.EventHandler(this.MapGroup_Click);
        // 
        // buttonClear
        // 
        this.buttonClear.AutoSize = false;
        this.buttonClear.Bounds = new System.Drawing.Rectangle(0, 0, 54, 66);
        this.buttonClear.Enabled = false;
        this.buttonClear.Image = ((System.Drawing.Image)(resources.GetObject("buttonClear.Image")));
        this.buttonClear.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
        this.buttonClear.Name = "buttonClear";
        this.buttonClear.Text = "Reset";
        this.buttonClear.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.buttonClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.buttonClear.ToolTipText = "Click to reset all parameters";
        this.buttonClear.Click += new System.EventHandler(this.ClearGroup_Click);
        // 
        // QueryGroup
        // 
        this.QueryGroup.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.RadQueryWithParams});
        this.QueryGroup.Name = "QueryGroup";
        this.QueryGroup.Text = "Query";
        // 
        // RadQueryWithParams
        // 
        this.RadQueryWithParams.AutoSize = false;
        this.RadQueryWithParams.Bounds = new System.Drawing.Rectangle(0, 0, 54, 66);
        this.RadQueryWithParams.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
        this.RadQueryWithParams.Enabled = false;
        this.RadQueryWithParams.Image = ((System.Drawing.Image)(resources.GetObject("RadQueryWithParams.Image")));
        this.RadQueryWithParams.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.RadQueryWithParams.Name = "RadQueryWithParams";
        this.RadQueryWithParams.Text = "";
        this.RadQueryWithParams.Click += new System.EventHandler((sender, e) => {
            if (AppState.FilterForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            GetResultSet(AppState.FilterForm.WhereClause, out DataTable dt, out var exceedRowCountLimit);

            if (AppState.FilterForm.OnSameTower && dt.Rows.Count > 0)
            {
                var coordinates = RowConverter.ToRows(dt)
                    .Where(r => (double) r[ResourceStrings.Get(1925107295)] != 0d)
                    .Select(r => new PointLatLng((double) r[ResourceStrings.Get(1925107295)], (double) r[ResourceStrings.Get(1925107301)]))
                    .Distinct();
                if (coordinates.Any())
                {
                    var where = string.Join(ResourceStrings.Get(1925106657),
                        coordinates.Select(c =>
                            string.Format(ResourceStrings.Get(1925106357), c.Lat, c.Lng)));
                    GetResultSet(where, out dt, out exceedRowCountLimit);
                }
            }
            
            dt.DefaultView.Sort = ResourceStrings.Get(1925094544);
            dt = dt.DefaultView.ToTable();
            
            CellIDGrid.DataSource = null;
            CellIDGrid.DataSource = dt;
            GridHelper.SetDisplayOptions(CellIDGrid);
            CellIDGrid.BestFitColumns(BestFitColumnMode.AllCells);
            ResultCountLabel.Text = string.Format(ResourceStrings.Get(1925103219), dt.Rows.Count,dt.Rows.Count);
            
            if (dt.Rows.Count == 0)
            {
                RadViewInGoogleMap.Enabled = false;
                RadMapResult.Enabled = false;
                MessageNotifier.ShowWarning(ResourceStrings.Get(1925106668));
                RadQueryWithParams.PerformClick();
                return;
            }
            
            RadViewInGoogleMap.Enabled = true;
            RadMapResult.Enabled = true;
            
            if (exceedRowCountLimit)
            {
                MessageNotifier.ShowWarning(string.Format(ResourceStrings.Get(1925106436), MaxCellCountPerQuery));
            }
            else
            {
                MessageNotifier.ShowInfo(string.Format(ResourceStrings.Get(1925106488), dt.Rows.Count));
            }
        });
        // 
        // GoogleMapGroup
        // 
        this.GoogleMapGroup.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.RadViewInGoogleMap});
        this.GoogleMapGroup.Name = ResourceStrings.Get(1925105404);
        this.GoogleMapGroup.Text = ResourceStrings.Get(1925105179);
        // 
        // RadViewInGoogleMap
        // 
        this.RadViewInGoogleMap.AutoSize = false;
        this.RadViewInGoogleMap.Bounds = new System.Drawing.Rectangle(0, 0, 54, 66);
        this.RadViewInGoogleMap.Enabled = false;
        this.RadViewInGoogleMap.Image = ((System.Drawing.Image)(resources.GetObject("RadViewInGoogleMap.Image")));
        this.RadViewInGoogleMap.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
        this.RadViewInGoogleMap.Name = "RadViewInGoogleMap";
        this.RadViewInGoogleMap.Text = "Google";
        this.RadViewInGoogleMap.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.RadViewInGoogleMap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.RadViewInGoogleMap.ToolTipText = "Click to open selected location in\r\n    Google Maps";
        this.RadViewInGoogleMap.Click += new System.EventHandler(this.ViewInGoogleMapsButton_Click);
        // 
        // RadResultMenuGroup
        // 
        this.RadResultMenuGroup.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.RadMapResult});
        this.RadResultMenuGroup.Name = "RadResultMenuGroup";
        this.RadResultMenuGroup.Text = ResourceStrings.Get(1925092591);
        // 
        // RadMapResult
        // 
        this.RadMapResult.AutoSize = false;
        this.RadMapResult.Bounds = new System.Drawing.Rectangle(0, 0, 54, 66);
        this.RadMapResult.Enabled = false;
        this.RadMapResult.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.Get(1925105543))));
        this.RadMapResult.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
        this.RadMapResult.Name = ResourceStrings.Get(1925096013);
        this.RadMapResult.Text = ResourceStrings.Get(1925095474);
        this.RadMapResult.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.RadMapResult.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.RadMapResult.Click += new System.EventHandler(this.SubmitDataGroup_Click);
        // 
        // RadSettingsMenuGroup
        // 
        this.RadSettingsMenuGroup.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.SingleCellGroup});
        this.RadSettingsMenuGroup.Name = "RadSettingsMenuGroup";
        this.RadSettingsMenuGroup.Text = ResourceStrings.Get(1925091521);
        // 
        // SingleCellGroup
        // 
        this.SingleCellGroup.AutoSize = false;
        this.SingleCellGroup.Bounds = new System.Drawing.Rectangle(0, 0, 54, 66);
        this.SingleCellGroup.Image = ((System.Drawing.Image)(resources.GetObject("SingleCellGroup.Image")));
        this.SingleCellGroup.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
        this.SingleCellGroup.Name = "SingleCellGroup";
        this.SingleCellGroup.Text = ResourceStrings.Get(1925095923);
        this.SingleCellGroup.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.SingleCellGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.SingleCellGroup.ToolTipText = "Specify your Google Maps API key";
        this.SingleCellGroup.Click += new System.EventHandler(this.SingleCellGroup_Click);
        // 
        // RadAboutMenuGroup
        // 
        this.RadAboutMenuGroup.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.AboutMenuGroup});
        this.RadAboutMenuGroup.Name = "RadAboutMenuGroup";
        this.RadAboutMenuGroup.Text = "About";
        // 
        // AboutMenuGroup
        // 
        this.AboutMenuGroup.AutoSize = false;
        this.AboutMenuGroup.Bounds = new System.Drawing.Rectangle(0, 0, 52, 66);
        this.AboutMenuGroup.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
        this.AboutMenuGroup.Image = ((System.Drawing.Image)(resources.GetObject("AboutMenuGroup.Image")));
        this.AboutMenuGroup.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.AboutMenuGroup.Name = "AboutMenuGroup";
        this.AboutMenuGroup.Text = "About";
        this.AboutMenuGroup.ToolTipText = "Learn more about this software";
        this.AboutMenuGroup.Click += new System.EventHandler(this.AboutMenuGroup_Click);
        // 
        // cellIDStatusStrip
        // 
        this.cellIDStatusStrip.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.cellIdentityTitleLabel,
        this.cellIdentitySingleCell,
        this.commandBarSeparator1,
        this.cellAndTowerInfo,
        this.cellAndTowerStats,
        this.commandBarSeparator2,
        this.resultCountTitleLabel,
        this.ResultCountLabel});
        this.cellIDStatusStrip.Location = new System.Drawing.Point(0, 609);
        this.cellIDStatusStrip.Name = "cellIDStatusStrip";
        this.cellIDStatusStrip.SizingGrip = false;
        this.cellIDStatusStrip.Size = new System.Drawing.Size(952, 26);
        this.cellIDStatusStrip.TabIndex = 1;
        // 
        // cellIdentityTitleLabel
        // 
        this.cellIdentityTitleLabel.Name = "cellIdentityTitleLabel";
        this.cellIDStatusStrip.SetSpring(this.cellIdentityTitleLabel, false);
        this.cellIdentityTitleLabel.Text = "Single Cell:";
        this.cellIdentityTitleLabel.TextWrap = true;
        // 
        // cellIdentitySingleCell
        // 
        this.cellIdentitySingleCell.Name = "cellIdentitySingleCell";
        this.cellIDStatusStrip.SetSpring(this.cellIdentitySingleCell, false);
        this.cellIdentitySingleCell.Text = "";
        this.cellIdentitySingleCell.TextWrap = true;
        // 
        // commandBarSeparator1
        // 
        this.commandBarSeparator1.Name = "commandBarSeparator1";
        this.cellIDStatusStrip.SetSpring(this.commandBarSeparator1, false);
        this.commandBarSeparator1.VisibleInOverflowMenu = false;
        // 
        // cellAndTowerInfo
        // 
        this.cellAndTowerInfo.Name = "cellAndTowerInfo";
        this.cellIDStatusStrip.SetSpring(this.cellAndTowerInfo, false);
        this.cellAndTowerInfo.Text = "Cells Active/Inactive:";
        this.cellAndTowerInfo.TextWrap = true;
        // 
        // cellAndTowerStats
        // 
        this.cellAndTowerStats.Name = "cellAndTowerStats";
        this.cellIDStatusStrip.SetSpring(this.cellAndTowerStats, false);
        this.cellAndTowerStats.Text = "";
        this.cellAndTowerStats.TextWrap = true;
        // 
        // commandBarSeparator2
        // 
        this.commandBarSeparator2.Name = "commandBarSeparator2";
        this.cellIDStatusStrip.SetSpring(this.commandBarSeparator2, false);
        this.commandBarSeparator2.VisibleInOverflowMenu = false;
        // 
        // resultCountTitleLabel
        // 
        this.resultCountTitleLabel.Name = "resultCountTitleLabel";
        this.cellIDStatusStrip.SetSpring(this.resultCountTitleLabel, false);
        this.resultCountTitleLabel.Text = "Result Set Length:";
        this.resultCountTitleLabel.TextWrap = true;
        // 
        // ResultCountLabel
        // 
        this.ResultCountLabel.Name = "ResultCountLabel";
        this.cellIDStatusStrip.SetSpring(this.ResultCountLabel, false);
        this.ResultCountLabel.Text = "";
        this.ResultCountLabel.TextWrap = true;
        // 
        // RadPanel
        // 
        this.RadPanel.Controls.Add(this.CellIDGrid);
        this.RadPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.RadPanel.Location = new System.Drawing.Point(0, 167);
        this.RadPanel.Name = "RadPanel";
        this.RadPanel.Size = new System.Drawing.Size(952, 442);
        this.RadPanel.TabIndex = 2;
        // 
        // CellIDGrid
        // 
        this.CellIDGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.CellIDGrid.Location = new System.Drawing.Point(0, 0);
        this.CellIDGrid.Name = "CellIDGrid";
        this.CellIDGrid.Size = new System.Drawing.Size(952, 442);
        this.CellIDGrid.TabIndex = 0;
        this.CellIDGrid.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.CellIDGrid_FilterChanged);
        // 
        // MainRibbonForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(952, 635);
        this.Controls.Add(this.RadPanel);
        this.Controls.Add(this.cellIDStatusStrip);
        this.Controls.Add(this.cellIDRibbonBar);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MinimumSize = new System.Drawing.Size(960, 640);
        this.Name = "MainForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "My Cell ID Database Tool";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler((sender, e) => {
            // Save the dialog layout settings before closing.
            try
            {
                var doc = File.Exists(Paths.UserSettings)
                    ? Configuration.LoadFromFile(Paths.UserSettings)
                    : new Configuration();

                var section = doc[ResourceStrings.Get(1925106418)];
                section[ResourceStrings.Get(1925106190)].BoolValue = AppState.SplitterHasMoved;
                section[ResourceStrings.Get(1925106209)].IntValue = AppState.SplitterDistance;
                section[ResourceStrings.Get(1925106226)].IntValue = AppState.SplitterPanel1MinSize;

                doc.SaveToFile(Paths.UserSettings);
            }
            catch
            {
                // Settings that cannot be saved are ignored.
            }
        });
        this.Load += new System.EventHandler((sender, e) => {
            RibbonHelper.ApplyTheme(RibbonBar);
            MessageNotifier.SetCaption(ResourceStrings.Get(1925106390));
            MessageNotifier.Initialize();
            MessageNotifier.SetOwner(this);

            if (!Database.CheckDatabase())
            {
                Close();
                return;
            }

            GridHelper.SetColumns(CellIDGrid, GridTheme.Default);
            LoadSettings();
            AppState.FilterForm = new FilterDialog();

            cellIdentitySingleCell.UseMnemonic = false;
        });
        ((System.ComponentModel.ISupportInitialize)(this.cellIDRibbonBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cellIDStatusStrip)).EndInit();
        this.RadPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.CellIDGrid.MasterTemplate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.CellIDGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    private RadRibbonBar cellIDRibbonBar;
    private RadStatusStrip cellIDStatusStrip;
    private System.Windows.Forms.Panel RadPanel;
    private RadGridView CellIDGrid;
    private RibbonTab HomeRibbonTab;
    private RadRibbonBarGroup QueryGroup;
    private RadRibbonBarGroup GoogleMapGroup;
    private RadButtonElement RadViewInGoogleMap;
    private RadButtonElement RadMapResult;
    private RadRibbonBarGroup RadResultMenuGroup;
    private RadRibbonBarGroup MapMenuGroup;
    private RadButtonElement buttonMap;
    private RadRibbonBarGroup RadSettingsMenuGroup;
    private RadButtonElement SingleCellGroup;
    private RadLabelElement cellIdentitySingleCell;
    private RadButtonElement RadQueryWithParams;
    private RadRibbonBarGroup RadAboutMenuGroup;
    private RadButtonElement AboutMenuGroup;
    private RadButtonElement buttonClear;
    private RadLabelElement cellIdentityTitleLabel;
    private CommandBarSeparator commandBarSeparator1;
    private RadLabelElement cellAndTowerInfo;
    private RadLabelElement cellAndTowerStats;
    private CommandBarSeparator commandBarSeparator2;
    private RadLabelElement resultCountTitleLabel;
    private RadLabelElement ResultCountLabel;
}
