partial class MapForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapForm));
        this.radRibbonBar = new Telerik.WinControls.UI.RadRibbonBar();
        this.ribbonTab = new Telerik.WinControls.UI.RibbonTab();
        this.groupMap = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.radButtonGoogleMap = new Telerik.WinControls.UI.RadButtonElement();
        this.groupTools = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.radButtonDistance = new Telerik.WinControls.UI.RadButtonElement();
        this.radButtonArea = new Telerik.WinControls.UI.RadButtonElement();
        this.radButtonMain = new Telerik.WinControls.UI.RadButtonElement();
        this.groupData = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.radButtonLibrary = new Telerik.WinControls.UI.RadButtonElement();
        this.radButtonConvert = new Telerik.WinControls.UI.RadButtonElement();
        this.groupZoom = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.radButtonZoomIn = new Telerik.WinControls.UI.RadButtonElement();
        this.radButtonZoomOut = new Telerik.WinControls.UI.RadButtonElement();
        this.groupHelp = new Telerik.WinControls.UI.RadRibbonBarGroup();
        this.radButtonHelp = new Telerik.WinControls.UI.RadButtonElement();
        this.groupBoxSearch = new Telerik.WinControls.UI.RadGroupBox();
        this.labelLocation = new Telerik.WinControls.UI.RadLabel();
        this.autoCompleteBox = new Telerik.WinControls.UI.RadAutoCompleteBox();
        this.btnSearch = new Telerik.WinControls.UI.RadButton();
        this.btnClear = new Telerik.WinControls.UI.RadButton();
        this.radStatusStrip = new Telerik.WinControls.UI.RadStatusStrip();
        this.panelMap = new System.Windows.Forms.Panel();
        this.gMap = new GMap.NET.WindowsForms.GMapControl();
        ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar)).BeginInit();
        this.radRibbonBar.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupBoxSearch)).BeginInit();
        this.groupBoxSearch.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.labelLocation)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.autoCompleteBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnClear)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip)).BeginInit();
        this.panelMap.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // radRibbonBar
        // 
        this.radRibbonBar.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] {
        this.ribbonTab});
        this.radRibbonBar.Controls.Add(this.groupBoxSearch);
        this.radRibbonBar.Location = new System.Drawing.Point(0, 0);
        this.radRibbonBar.Name = StringTable.Get(203534548);
        this.radRibbonBar.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
        this.radRibbonBar.Size = new System.Drawing.Size(1016, 167);
        this.radRibbonBar.StartButtonImage = null;
        this.radRibbonBar.TabIndex = 0;
        this.radRibbonBar.Text = StringTable.Get(203535170);
        // 
        // ribbonTab
        // 
        this.ribbonTab.IsSelected = true;
        this.ribbonTab.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.groupMap,
        this.groupTools,
        this.groupData,
        this.groupZoom,
        this.groupHelp});
        this.ribbonTab.Name = StringTable.Get(203534532);
        this.ribbonTab.Text = StringTable.Get(203534576);
        this.ribbonTab.UseMnemonic = false;
        // 
        // groupMap
        // 
        this.groupMap.AccessibleDescription = StringTable.Get(203534567);
        this.groupMap.AccessibleName = StringTable.Get(203534567);
        this.groupMap.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.radButtonGoogleMap});
        this.groupMap.Name = StringTable.Get(203534571);
        this.groupMap.Text = StringTable.Get(203534476);
        // 
        // radButtonGoogleMap
        // 
        this.radButtonGoogleMap.AutoSize = false;
        this.radButtonGoogleMap.Bounds = new System.Drawing.Rectangle(0, 0, 52, 66);
        this.radButtonGoogleMap.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(203534515))));
        this.radButtonGoogleMap.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
        this.radButtonGoogleMap.Name = StringTable.Get(203534506);
        this.radButtonGoogleMap.Text = StringTable.Get(203534427);
        this.radButtonGoogleMap.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.radButtonGoogleMap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.radButtonGoogleMap.ToolTipText = StringTable.Get(203534410);
        this.radButtonGoogleMap.Click += new System.EventHandler(this.RadButtonGoogleMap_Click);
        // 
        // groupTools
        // 
        this.groupTools.AccessibleDescription = StringTable.Get(203534435);
        this.groupTools.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.radButtonDistance,
        this.radButtonArea,
        this.radButtonMain});
        this.groupTools.Name = StringTable.Get(203534435);
        this.groupTools.Text = StringTable.Get(203534338);
        // 
        // radButtonDistance
        // 
        this.radButtonDistance.AutoSize = false;
        this.radButtonDistance.Bounds = new System.Drawing.Rectangle(0, 0, 70, 66);
        this.radButtonDistance.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(203534388))));
        this.radButtonDistance.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
        this.radButtonDistance.Name = StringTable.Get(203534379);
        this.radButtonDistance.Text = StringTable.Get(203534788);
        this.radButtonDistance.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.radButtonDistance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.radButtonDistance.ToolTipText = StringTable.Get(203537724);
        this.radButtonDistance.Click += new System.EventHandler(this.RadButtonDistance_Click);
        // 
        // radButtonArea
        // 
        this.radButtonArea.AccessibleDescription = StringTable.Get(203534835);
        this.radButtonArea.AccessibleName = StringTable.Get(203534835);
        this.radButtonArea.AutoSize = false;
        this.radButtonArea.Bounds = new System.Drawing.Rectangle(0, 0, 70, 66);
        this.radButtonArea.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(203534817))));
        this.radButtonArea.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
        this.radButtonArea.Name = StringTable.Get(203534744);
        this.radButtonArea.Text = StringTable.Get(203537554);
        this.radButtonArea.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.radButtonArea.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.radButtonArea.ToolTipText = StringTable.Get(203537554);
        this.radButtonArea.Click += new System.EventHandler(this.RadButtonArea_Click);
        // 
        // radButtonMain
        // 
        this.radButtonMain.AutoSize = false;
        this.radButtonMain.Bounds = new System.Drawing.Rectangle(0, 0, 70, 66);
        this.radButtonMain.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(203534729))));
        this.radButtonMain.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
        this.radButtonMain.Name = StringTable.Get(203534767);
        this.radButtonMain.Text = StringTable.Get(203538033);
        this.radButtonMain.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.radButtonMain.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.radButtonMain.ToolTipText = StringTable.Get(203534683);
        this.radButtonMain.Click += (sender, e) =>
        {
            using (var mainForm = new MainForm())
                mainForm.ShowDialog();
        };
        // 
        // groupData
        // 
        this.groupData.AccessibleDescription = StringTable.Get(203534716);
        this.groupData.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.radButtonLibrary,
        this.radButtonConvert});
        this.groupData.Name = StringTable.Get(203534613);
        this.groupData.Text = StringTable.Get(203534644);
        // 
        // radButtonLibrary
        // 
        this.radButtonLibrary.AutoSize = false;
        this.radButtonLibrary.Bounds = new System.Drawing.Rectangle(0, 0, 52, 66);
        this.radButtonLibrary.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(203534630))));
        this.radButtonLibrary.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
        this.radButtonLibrary.Name = StringTable.Get(203536090);
        this.radButtonLibrary.Text = StringTable.Get(203536116);
        this.radButtonLibrary.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.radButtonLibrary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.radButtonLibrary.ToolTipText = StringTable.Get(203536122);
        this.radButtonLibrary.Click += new System.EventHandler(this.RadButtonLibrary_Click);
        // 
        // radButtonConvert
        // 
        this.radButtonConvert.AutoSize = false;
        this.radButtonConvert.Bounds = new System.Drawing.Rectangle(0, 0, 52, 66);
        this.radButtonConvert.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(203536061))));
        this.radButtonConvert.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
        this.radButtonConvert.Name = StringTable.Get(203535953);
        this.radButtonConvert.Text = StringTable.Get(203535947);
        this.radButtonConvert.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.radButtonConvert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.radButtonConvert.ToolTipText = StringTable.Get(203535997);
        this.radButtonConvert.Click += new System.EventHandler(this.RadButtonConvert_Click);
        // 
        // groupZoom
        // 
        this.groupZoom.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.radButtonZoomIn,
        this.radButtonZoomOut});
        this.groupZoom.Name = StringTable.Get(203535932);
        this.groupZoom.Text = StringTable.Get(203536336);
        // 
        // radButtonZoomIn
        // 
        this.radButtonZoomIn.AccessibleDescription = StringTable.Get(203536327);
        this.radButtonZoomIn.AccessibleName = StringTable.Get(203536327);
        this.radButtonZoomIn.AutoSize = false;
        this.radButtonZoomIn.Bounds = new System.Drawing.Rectangle(0, 0, 52, 66);
        this.radButtonZoomIn.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
        this.radButtonZoomIn.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(203536332))));
        this.radButtonZoomIn.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButtonZoomIn.Name = StringTable.Get(203536358);
        this.radButtonZoomIn.Text = "";
        this.radButtonZoomIn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButtonZoomIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.radButtonZoomIn.Click += new System.EventHandler(this.exploreButtonEntry_Click);
        // 
        // radButtonZoomOut
        // 
        this.radButtonZoomOut.AccessibleDescription = StringTable.Get(203536278);
        this.radButtonZoomOut.AccessibleName = StringTable.Get(203536278);
        this.radButtonZoomOut.AutoSize = false;
        this.radButtonZoomOut.Bounds = new System.Drawing.Rectangle(0, 0, 52, 66);
        this.radButtonZoomOut.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
        this.radButtonZoomOut.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(203536284))));
        this.radButtonZoomOut.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButtonZoomOut.Name = StringTable.Get(203536311);
        this.radButtonZoomOut.Text = "";
        this.radButtonZoomOut.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButtonZoomOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.radButtonZoomOut.Click += new System.EventHandler(this.exploreButtonExit_Click);
        // 
        // groupHelp
        // 
        this.groupHelp.Items.AddRange(new Telerik.WinControls.RadItem[] {
        this.radButtonHelp});
        this.groupHelp.Name = StringTable.Get(203536292);
        this.groupHelp.Text = StringTable.Get(203538856);
        // 
        // radButtonHelp
        // 
        this.radButtonHelp.AccessibleDescription = StringTable.Get(203538856);
        this.radButtonHelp.AccessibleName = StringTable.Get(203538856);
        this.radButtonHelp.AutoSize = false;
        this.radButtonHelp.Bounds = new System.Drawing.Rectangle(0, 0, 52, 66);
        this.radButtonHelp.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
        this.radButtonHelp.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(203536217))));
        this.radButtonHelp.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButtonHelp.Name = StringTable.Get(203536242);
        this.radButtonHelp.Text = "";
        this.radButtonHelp.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radButtonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        this.radButtonHelp.ToolTipText = StringTable.Get(203536229);
        this.radButtonHelp.Click += new System.EventHandler(this.RadButtonHelp_Click);
        // 
        // groupBoxSearch
        // 
        this.groupBoxSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.groupBoxSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.groupBoxSearch.BackColor = System.Drawing.Color.Transparent;
        this.groupBoxSearch.Controls.Add(this.labelLocation);
        this.groupBoxSearch.Controls.Add(this.autoCompleteBox);
        this.groupBoxSearch.Controls.Add(this.btnSearch);
        this.groupBoxSearch.Controls.Add(this.btnClear);
        this.groupBoxSearch.HeaderText = "";
        this.groupBoxSearch.Location = new System.Drawing.Point(747, 67);
        this.groupBoxSearch.Name = StringTable.Get(203544384);
        this.groupBoxSearch.Size = new System.Drawing.Size(259, 81);
        this.groupBoxSearch.TabIndex = 0;
        // 
        // labelLocation
        // 
        this.labelLocation.Location = new System.Drawing.Point(4, 15);
        this.labelLocation.Name = StringTable.Get(203542624);
        this.labelLocation.Size = new System.Drawing.Size(32, 18);
        this.labelLocation.TabIndex = 4;
        this.labelLocation.Text = "Location";
        // 
        // autoCompleteBox
        // 
        this.autoCompleteBox.Location = new System.Drawing.Point(38, 13);
        this.autoCompleteBox.Name = StringTable.Get(203536145);
        this.autoCompleteBox.NullText = StringTable.Get(203536139);
        this.autoCompleteBox.Size = new System.Drawing.Size(212, 23);
        this.autoCompleteBox.TabIndex = 3;
        // 
        // btnSearch
        // 
        this.btnSearch.Location = new System.Drawing.Point(38, 45);
        this.btnSearch.Name = StringTable.Get(203536166);
        this.btnSearch.Size = new System.Drawing.Size(50, 22);
        this.btnSearch.TabIndex = 2;
        this.btnSearch.Text = StringTable.Get(203535574);
        this.btnSearch.Click += new System.EventHandler(this.RadButton1_Click);
        // 
        // btnClear
        // 
        this.btnClear.Location = new System.Drawing.Point(96, 45);
        this.btnClear.Name = StringTable.Get(203535579);
        this.btnClear.Size = new System.Drawing.Size(50, 22);
        this.btnClear.TabIndex = 1;
        this.btnClear.Text = StringTable.Get(203535562);
        this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
        // 
        // radStatusStrip
        // 
        this.radStatusStrip.Location = new System.Drawing.Point(0, 737);
        this.radStatusStrip.Name = StringTable.Get(203535614);
        this.radStatusStrip.Size = new System.Drawing.Size(1016, 26);
        this.radStatusStrip.SizingGrip = false;
        this.radStatusStrip.TabIndex = 1;
        // 
        // panelMap
        // 
        this.panelMap.Controls.Add(this.gMap);
        this.panelMap.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelMap.Location = new System.Drawing.Point(0, 167);
        this.panelMap.Name = StringTable.Get(203535592);
        this.panelMap.Size = new System.Drawing.Size(1016, 570);
        this.panelMap.TabIndex = 2;
        // 
        // gMap
        // 
        this.gMap.Bearing = 0F;
        this.gMap.CanDragMap = true;
        this.gMap.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gMap.EmptyTileColor = System.Drawing.Color.Navy;
        this.gMap.GrayScaleMode = false;
        this.gMap.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
        this.gMap.LevelsKeepInMemmory = 5;
        this.gMap.Location = new System.Drawing.Point(0, 0);
        this.gMap.MarkersEnabled = true;
        this.gMap.MaxZoom = 2;
        this.gMap.MinZoom = 2;
        this.gMap.MouseWheelZoomEnabled = true;
        this.gMap.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
        this.gMap.Name = StringTable.Get(203538085);
        this.gMap.NegativeMode = false;
        this.gMap.PolygonsEnabled = true;
        this.gMap.RetryLoadTile = 0;
        this.gMap.RoutesEnabled = true;
        this.gMap.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
        this.gMap.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
        this.gMap.ShowTileGridLines = false;
        this.gMap.Size = new System.Drawing.Size(1016, 570);
        this.gMap.TabIndex = 0;
        this.gMap.Zoom = 0D;
        // 
        // MapForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1016, 763);
        this.Controls.Add(this.panelMap);
        this.Controls.Add(this.radStatusStrip);
        this.Controls.Add(this.radRibbonBar);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(203535516))));
        this.Name = StringTable.Get(203535501);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(203535170);
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Load += new System.EventHandler(this.MapForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar)).EndInit();
        this.radRibbonBar.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupBoxSearch)).EndInit();
        this.groupBoxSearch.ResumeLayout(false);
        this.groupBoxSearch.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.labelLocation)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.autoCompleteBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnClear)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip)).EndInit();
        this.panelMap.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private Telerik.WinControls.UI.RadRibbonBar radRibbonBar;
    private Telerik.WinControls.UI.RadStatusStrip radStatusStrip;
    private System.Windows.Forms.Panel panelMap;
    private Telerik.WinControls.UI.RibbonTab ribbonTab;
    private Telerik.WinControls.UI.RadRibbonBarGroup groupMap;
    private Telerik.WinControls.UI.RadButtonElement radButtonGoogleMap;
    private Telerik.WinControls.UI.RadRibbonBarGroup groupData;
    private Telerik.WinControls.UI.RadButtonElement radButtonLibrary;
    private Telerik.WinControls.UI.RadButtonElement radButtonConvert;
    private Telerik.WinControls.UI.RadRibbonBarGroup groupHelp;
    private Telerik.WinControls.UI.RadButtonElement radButtonHelp;
    private GMap.NET.WindowsForms.GMapControl gMap;
    private Telerik.WinControls.UI.RadRibbonBarGroup groupTools;
    private Telerik.WinControls.UI.RadButtonElement radButtonDistance;
    private Telerik.WinControls.UI.RadButtonElement radButtonArea;
    private Telerik.WinControls.UI.RadButtonElement radButtonMain;
    private Telerik.WinControls.UI.RadRibbonBarGroup groupZoom;
    private Telerik.WinControls.UI.RadButtonElement radButtonZoomIn;
    private Telerik.WinControls.UI.RadButtonElement radButtonZoomOut;
    private Telerik.WinControls.UI.RadGroupBox groupBoxSearch;
    private Telerik.WinControls.UI.RadAutoCompleteBox autoCompleteBox;
    private Telerik.WinControls.UI.RadButton btnSearch;
    private Telerik.WinControls.UI.RadButton btnClear;
    private Telerik.WinControls.UI.RadLabel labelLocation;
}
