using SharpConfig;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

public sealed class MainForm : RadRibbonForm
{
    /// <summary>
    /// This single table stays bound to the grid for the form's lifetime; searches clear it rather
    /// than replace it.
    /// </summary>
    private DataTable dt;  //資料表，可供搜尋、過濾、排序、匯出等

    private IContainer components = null;
    private RadRibbonBar radRibbonBar;
    private RadStatusStrip radStatusStrip;
    private System.Windows.Forms.Panel panelGrid;
    private RibbonTab ribbonTabHome;
    private RadRibbonBarGroup groupSearch;
    private RadButtonElement buttonOpenData;
    private RadButtonElement buttonSearchKeyword;
    private RadRibbonBarGroup groupDuplicates;
    private RadButtonElement buttonRemoveDuplicates;
    private RadRibbonBarGroup groupExport;
    private RadButtonElement buttonExport;
    private RadRibbonBarGroup groupSettings;
    private RadButtonElement buttonDatabaseSettings;
    private RadRibbonBarGroup groupAbout;
    private RadButtonElement buttonAbout;
    private RadGridView gridData;
    private RadButtonElement buttonPickKeywords;
    private RadLabelElement labelStatusInformationLeft;
    private RadLabelElement labelStatusInformationRight;
    private CommandBarSeparator separatorStatus;
    private RadLabelElement labelSearchValue;
    private RadButtonElement buttonReset;
    private RadButtonElement buttonFilter;
    private RadButtonElement buttonFolderSettings;
    private RadLabelElement labelSearchValueCaption;

    public MainForm()
    {
        InitializeComponent();
    }

    private void Main_Load(object sender, EventArgs e)
    {
        RibbonSetup.InitializeRibbonBarElement(this.RibbonBar);
        Notifier.InitializeAppEnvironment(ResourceStrings.GetString(-408651236));
        Notifier.Initialize();
        Notifier.ApplyWindowsForm(this);

        // The form closes before any setup runs, so dt and the grid binding are never created.
        if (!AppEnvironment.DetectAppRuntimeSupport())
        {
            this.Close();

            return;
        }

        this.InitializeConfigure();

        GridHelper.SetGridViewDoubleBuffered(this.gridData, Options.IsOptimizeRender);

        this.dt = this.InitializeDataTable();

        this.gridData.DataSource = this.dt;

        // Grid settings are loaded after binding, so the columns generated from dt already exist.
        GridHelper.LoadGridViewSetting(this.gridData);

        this.gridData.BestFitColumns(BestFitColumnMode.FilterCells);

        AppState.CurrentGridView = this.gridData;
        AppState.FilterDialog = new FilterDialog();

        DataSession.InitializeOptions();
    }

    private DataTable InitializeDataTable()
    {
        DataTable table = new DataTable();

        table.Columns.AddRange
        (
            new DataColumn[]
            {
                new DataColumn(ResourceStrings.GetString(-408671177)),
                new DataColumn(ResourceStrings.GetString(-408679535)),
                new DataColumn(ResourceStrings.GetString(-408667546)),
                new DataColumn(ResourceStrings.GetString(-408650323)),
                new DataColumn(ResourceStrings.GetString(-408676589)),
                new DataColumn(ResourceStrings.GetString(-408676498)),
                new DataColumn(ResourceStrings.GetString(-408651162))
            }
        );

        table.Columns[ResourceStrings.GetString(-408650323)].SetTimestampFormat();

        return table;
    }

    private void InitializeConfigure()
    {
        string dataPath = string.Empty;
        string defaultDataPath = AppPaths.DefaultDataPath;

        if (File.Exists(Paths.ConfigFilePath))
        {
            try
            {
                Configuration cfg = Configuration.LoadFromFile(Paths.ConfigFilePath);

                dataPath = cfg[ResourceStrings.GetString(-408674237)][ResourceStrings.GetString(-408651145)].StringValue;

                // SearchLimit is read after the data path, so a failed data path read also leaves
                // SearchLimit unchanged.
                AppState.SearchLimit = cfg[ResourceStrings.GetString(-408674237)][ResourceStrings.GetString(-408676589)].IntValue;
            }
            catch
            {
            }
        }

        // The data folder falls back in order: the configured folder if it exists, then the
        // default folder, then the program directory. A missing or unreadable config file leaves
        // the configured folder unset.
        AppState.DataPath = Directory.Exists(dataPath) ?
                            dataPath :
                            Directory.Exists(defaultDataPath) ?
                            defaultDataPath :
                            AppPaths.ProgramDirectory;
    }

    private void ButtonElementOpenData_Click(object sender, EventArgs e)
    {
        if (!this.CheckSelectedSearchTypeValid())
        {
            return;
        }

        using (InputDialog msKeyword = new InputDialog(ResourceStrings.GetString(-408651195)))
        {
            if (msKeyword.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Input is split on spaces and commas with empty pieces dropped, so "a, b" gives two
            // keywords. Blank input gives an empty array, which SearchKeyword rejects.
            string[] keywordArray = PathHelper.Normalize((string)msKeyword.Tag, NormalizeMode.None).Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);

            this.SearchKeyword(keywordArray, string.Empty);
        }
    }

    private void ButtonElementPickKeywords_Click(object sender, EventArgs e)
    {
        if (!this.CheckSelectedSearchTypeValid())
        {
            return;
        }

        if (SelectionPicker.TryPick(ResourceStrings.GetString(-408651096), out string subName, out string[] keywordArray, string.Empty, false))
        {
            this.SearchKeyword(keywordArray, subName);
        }
    }

    private void SearchKeyword(string[] keywordArray, string subName)
    {
        //未輸入搜尋值
        if (keywordArray.Length == 0)
        {
            Notifier.ShowErrorMessage(ResourceStrings.GetString(-408651076));

            return;
        }

        Cursor.Current = Cursors.WaitCursor;

        // rst is read by the same index as keywordArray, so each rst[i] holds the matches for
        // keywordArray[i], and any entry may be null or empty.
        SqliteRecordFinder.TryFindRecords(keywordArray, out MatchRecord[][] rst);

        Cursor.Current = Cursors.Default;

        this.gridData.SortDescriptors.Clear();
        this.gridData.FilterDescriptors.Clear();
        // Every BeginUpdate must be matched by EndUpdate, or the grid stops refreshing.
        this.gridData.BeginUpdate();

        this.dt.Clear();

        //搜尋數量
        int totalSearched = 0;

        //將每個關鍵字與其在相應 SDR 中搜尋到的結果集一一對應生成一行記錄
        for (int i = 0; i < keywordArray.Length; i++)
        {
            MatchRecord[] onemore = rst[i];

            //有值，關鍵字存在於手機號碼庫中
            if (onemore != null && onemore.Length > 0)
            {
                for (int j = 0; j < onemore.Length; j++)
                {
                    MatchRecord row = onemore[j];

                    this.dt.Rows.Add(keywordArray[i], row.Number, row.Name, row.Latest.ToString(ResourceStrings.GetString(-408672540)), LookupTables.GetLabel(row.CircleCode), CodeFormatter.Format(row.LevelCode), row.Source);
                }

                // totalSearched counts keywords that matched, not rows. For example, with three
                // keywords where only the first has 2 matches, the grid gets 4 rows and
                // totalSearched is 1.
                totalSearched++;
            }
            else
            {
                // A keyword with no match still gets one row. If it parses as a phone number of
                // Kind 5, its area and level labels come from the number itself; otherwise only
                // the keyword column is filled.
                if (FileInspector.IsPhoneNumber(keywordArray[i], out _, out ItemBase s, true) && s.Kind == 5)
                {
                    CodeEntry sTel = (CodeEntry)(object)s;

                    this.dt.Rows.Add(keywordArray[i], string.Empty, string.Empty, string.Empty, LookupTables.GetLabel(sTel.Info.CircleCode), CodeFormatter.Format(sTel.Info.LevelCode), string.Empty);
                }
                else
                {
                    this.dt.Rows.Add(keywordArray[i], string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                }
            }
        }

        this.gridData.EndUpdate();
        this.gridData.BestFitColumns(BestFitColumnMode.AllCells);
        this.UpdateStatusInformationLabel();

        // subName is empty for typed input. Export later treats this label's text as a file path
        // to name its output.
        this.labelSearchValue.Text = subName;

        // Filter and reset are enabled even with zero matches, because unmatched keywords still
        // fill rows.
        this.buttonFilter.Enabled = true;
        this.buttonReset.Enabled = true;

        if (totalSearched > 0)
        {
            this.EnableSaveQueryContainer(true);

            Notifier.ShowInformationMessage(string.Format(ResourceStrings.GetString(-408651034), totalSearched));
        }
        else
        {
            this.EnableSaveQueryContainer(false);

            Notifier.ShowErrorMessage(ResourceStrings.GetString(-408651066));
        }
    }

    private bool CheckSelectedSearchTypeValid()
    {
        // EnabledSources is rebuilt on every search click. A source counts only when it is
        // enabled, its folder exists, and it holds at least one file matching the pattern. Both
        // search paths read this list.
        AppState.EnabledSources.Clear();

        foreach (DatabaseSource item in DataSession.Sources)
        {
            if (item.Enable)
            {
                string path = item.FullPath;

                if (Directory.Exists(path) && Directory.EnumerateFiles(path, ResourceStrings.GetString(-408680391)).Any())
                {
                    AppState.EnabledSources.Add(item);
                }
            }
        }

        if (AppState.EnabledSources.Count > 0)
        {
            return true;
        }

        Notifier.ShowErrorMessage(ResourceStrings.GetString(-408650967));

        return false;
    }

    private void UpdateStatusInformationLabel()
    {
        // The first count is the rows left after filtering and the second is all rows.
        this.labelStatusInformationRight.Text = string.Format(ResourceStrings.GetString(-408678595), this.gridData.ChildRows.Count, this.gridData.Rows.Count);
    }

    private void ButtonElementSearchKeyword_Click(object sender, EventArgs e)
    {
        if (!this.CheckSelectedSearchTypeValid())
        {
            return;
        }

        string flag;

        using (FolderSelectionForm dialog = new FolderSelectionForm())
        {
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // flag is null when the dialog's Tag is not a string.
            flag = dialog.Tag as string;
        }

        string catchStr = LookupTables.GetLabel(AppState.SearchLimit);

        this.gridData.SortDescriptors.Clear();
        this.gridData.FilterDescriptors.Clear();
        this.gridData.BeginUpdate();

        this.dt.Clear();

        Cursor.Current = Cursors.WaitCursor;

        //輪詢每一個已啟用且資料存在的 數據搜尋類型
        for (int i = 0; i < AppState.EnabledSources.Count; i++)
        {
            this.SearchKeywordBySDR(AppState.EnabledSources[i], catchStr, flag);
        }

        Cursor.Current = Cursors.Default;

        this.gridData.EndUpdate();
        this.gridData.BestFitColumns(BestFitColumnMode.AllCells);
        this.UpdateStatusInformationLabel();

        // Unlike SearchKeyword, success here is judged by the row count alone.
        if (this.dt.Rows.Count > 0)
        {
            this.buttonFilter.Enabled = true;
            this.buttonReset.Enabled = true;
            this.EnableSaveQueryContainer(true);

            Notifier.ShowInformationMessage(this.dt.Rows.Count.ToString() + ResourceStrings.GetString(-408650904));
        }
        else
        {
            this.EnableSaveQueryContainer(false);

            Notifier.ShowErrorMessage(ResourceStrings.GetString(-408651066));
        }
    }

    private void SearchKeywordBySDR(DatabaseSource item, string catchStr, string flag)
    {
        // Only files whose names start with the label for the current SearchLimit are opened.
        string[] searchFile = Directory.GetFiles(item.FullPath, catchStr + ResourceStrings.GetString(-408650894));

        if (searchFile.Length == 0)
        {
            return;
        }

        for (int i = 0; i < searchFile.Length; i++)
        {
            string path = searchFile[i];

            SQLiteConnection conn = null;

            try
            {
                conn = new SQLiteConnection(AppEnvironment.BuildConnectionString(path));

                conn.Open();
                conn.EnableExtensions(true);
                conn.LoadExtension(ResourceStrings.GetString(-408673531), ResourceStrings.GetString(-408673428));

                if (AppEnvironment.TryGetTableNames(conn, out List<string> tableArray))
                {
                    using (SQLiteCommand cmd = conn.CreateCommand())
                    {
                        // Only tables named with exactly five digits are queried, and only when
                        // the matching companion table named 最新 also exists.
                        foreach (string table in tableArray.Where(p => p.Length == 5 && p.All(char.IsDigit)))
                        {
                            string 最新 = ResourceStrings.GetString(-408681956) + table;

                            if (tableArray.Contains(最新))
                            {
                                // The query format receives the table at {0}, the companion table
                                // at {1} and the folder selection flag at {2}.
                                cmd.CommandText = string.Format(ResourceStrings.GetString(-408650932), table, 最新, flag);

                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.HasRows)
                                    {
                                        while (reader.Read())
                                        {
                                            // The reader columns must come back in grid order:
                                            // keyword, number, name, date (read as DateTime), area
                                            // code and level code (both Int32). The source column
                                            // is taken from the database item, not from the query.
                                            this.dt.Rows.Add
                                            (
                                                reader.GetString(0),
                                                reader.GetString(1),
                                                reader.GetString(2),
                                                reader.GetDateTime(3).ToString(ResourceStrings.GetString(-408672540)),
                                                LookupTables.GetLabel(reader.GetInt32(4)),
                                                CodeFormatter.Format(reader.GetInt32(5)),
                                                item.ItemName
                                            );
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // This sits after the catch so the connection is released whether or not the file
            // failed. conn is still null if the constructor threw.
            conn?.Dispose();
        }
    }

    private void ButtonElementFilter_Click(object sender, EventArgs e)
    {
        AppState.FilterDialog.ShowDialog();
    }

    private void ButtonElementReset_Click(object sender, EventArgs e)
    {
        this.dt.Clear();

        this.gridData.SortDescriptors.Clear();
        this.gridData.FilterDescriptors.Clear();

        this.gridData.BestFitColumns(BestFitColumnMode.FilterCells);
        this.UpdateStatusInformationLabel();

        this.labelSearchValue.Text = string.Empty;

        this.EnableSaveQueryContainer(false);

        this.buttonFilter.Enabled = false;
        this.buttonReset.Enabled = false;
    }

    private void ButtonElementDataSelectionMode_Click(object sender, EventArgs e)
    {
        ColumnPicker dsForm = new ColumnPicker();

        try
        {
            if (dsForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            ColumnFlags selection = (ColumnFlags)dsForm.Tag;

            string clmns = string.Empty;

            if ((selection & ColumnFlags.Number) != 0)
            {
                clmns += ResourceStrings.GetString(-408650804);
            }

            if ((selection & ColumnFlags.Name) != 0)
            {
                clmns += ResourceStrings.GetString(-408650790);
            }

            if ((selection & ColumnFlags.Address) != 0)
            {
                clmns += ResourceStrings.GetString(-408650800);
            }

            if ((selection & ColumnFlags.Date) != 0)
            {
                clmns += ResourceStrings.GetString(-408651730);
            }

            if ((selection & ColumnFlags.Circle) != 0)
            {
                clmns += ResourceStrings.GetString(-408651740);
            }

            if ((selection & ColumnFlags.Operator) != 0)
            {
                clmns += ResourceStrings.GetString(-408651726);
            }

            // Rows are grouped by a key built from only the selected columns, compared
            // case-insensitively. The first row of each group is kept and the later ones are
            // marked for removal.
            IEnumerable<DataRow> matchedRows = TableHelper.EnumerateRows(this.dt)
                                        .GroupBy(row => string.Format(clmns, row.ItemArray), StringComparer.OrdinalIgnoreCase)
                                        .Where(group => group.Count() > 1)
                                        .SelectMany(group => group.Skip(1));

            // The list is built before any removal, because deleting from dt while the query is
            // still enumerating it would break the enumeration.
            List<DataRow> list = matchedRows.ToList();

            if (list.Count > 0)
            {
                this.gridData.BeginUpdate();

                list.ForEach(r => this.dt.Rows.Remove(r));

                this.gridData.EndUpdate();
                this.gridData.BestFitColumns(BestFitColumnMode.AllCells);
                this.UpdateStatusInformationLabel();

                Notifier.ShowInformationMessage(list.Count.ToString() + ResourceStrings.GetString(-408651768));
            }
            else
            {
                Notifier.ShowErrorMessage(ResourceStrings.GetString(-408651666));
            }
        }
        finally
        {
            dsForm.Dispose();
        }
    }

    private void ButtonElementExport_Click(object sender, EventArgs e)
    {
        GridHelper.CloneGridData(this.gridData, out DataTable cloned, true);

        TableHelper.SetTableName(cloned, ResourceStrings.GetString(-408651700));

        // With no picked file, the export goes to the data folder under a timestamped name.
        // Otherwise it goes beside the picked file, using its base name, a suffix and a timestamp.
        string savedFileName = this.labelSearchValue.Text == string.Empty ?
                               Path.Combine(AppState.DataPath, ResourceStrings.GetString(-408651610) + DateStamper.TimingSuffix(DateTime.Now) + ResourceStrings.GetString(-408672499)) :
                               Path.Combine(Path.GetDirectoryName(this.labelSearchValue.Text), Path.GetFileNameWithoutExtension(this.labelSearchValue.Text) + ResourceStrings.GetString(-408651693) + DateStamper.TimingSuffix(DateTime.Now) + ResourceStrings.GetString(-408672499));

        // The cloned table is disposed only after the export dialog closes.
        using (cloned)
        {
            ExportForm sfm = new ExportForm(savedFileName, new DataTable[] { cloned });

            try
            {
                sfm.ShowDialog();
            }
            finally
            {
                sfm.Dispose();
            }
        }
    }

    /// <summary>
    /// Duplicate removal and export are always enabled or disabled together.
    /// </summary>
    private void EnableSaveQueryContainer(bool enable)
    {
        this.groupDuplicates.Enabled = enable;
        this.groupExport.Enabled = enable;
    }

    private void ButtonElementDatabaseSettings_Click(object sender, EventArgs e)
    {
        FolderSettingsForm sForm = new FolderSettingsForm();

        try
        {
            if (sForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Sources are reloaded so the next search rebuilds EnabledSources from the new
            // settings.
            DataSession.ReloadSources();

            Notifier.ShowInformationMessage(ResourceStrings.GetString(-408651638));
        }
        finally
        {
            sForm.Dispose();
        }
    }

    private void ButtonElementSetting_Click(object sender, EventArgs e)
    {
        BrowseSettings settings = new BrowseSettings(ResourceStrings.GetString(-408673095))
        {
            SelectedPath = AppState.DataPath,
            SaveToConfig = true,
            ConfigFilePath = Paths.ConfigFilePath,
            SectionName = ResourceStrings.GetString(-408674237),
            KeyName = ResourceStrings.GetString(-408651145)
        };

        FolderSettingsDialog cForm = new FolderSettingsDialog(settings);

        try
        {
            if (cForm.ShowDialog() == DialogResult.OK)
            {
                AppState.DataPath = settings.SelectedPath;

                Notifier.ShowInformationMessage(ResourceStrings.GetString(-408651540));
            }
        }
        finally
        {
            cForm.Dispose();
        }
    }

    private void ButtonElementAbout_Click(object sender, EventArgs e)
    {
        AboutForm aForm = new AboutForm();

        try
        {
            aForm.ShowDialog();
        }
        finally
        {
            aForm.Dispose();
        }
    }

    /// <summary>
    /// Changing a filter changes the visible row count, so the status label is refreshed here.
    /// </summary>
    private void GridView_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
    {
        this.gridData.BestFitColumns(BestFitColumnMode.AllCells);
        this.UpdateStatusInformationLabel();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        this.radRibbonBar = new RadRibbonBar();
        this.ribbonTabHome = new RibbonTab();
        this.groupSearch = new RadRibbonBarGroup();
        this.buttonOpenData = new RadButtonElement();
        this.buttonSearchKeyword = new RadButtonElement();
        this.buttonPickKeywords = new RadButtonElement();
        this.buttonFilter = new RadButtonElement();
        this.buttonReset = new RadButtonElement();
        this.groupDuplicates = new RadRibbonBarGroup();
        this.buttonRemoveDuplicates = new RadButtonElement();
        this.groupExport = new RadRibbonBarGroup();
        this.buttonExport = new RadButtonElement();
        this.groupSettings = new RadRibbonBarGroup();
        this.buttonDatabaseSettings = new RadButtonElement();
        this.buttonFolderSettings = new RadButtonElement();
        this.groupAbout = new RadRibbonBarGroup();
        this.buttonAbout = new RadButtonElement();
        this.radStatusStrip = new RadStatusStrip();
        this.labelStatusInformationLeft = new RadLabelElement();
        this.labelStatusInformationRight = new RadLabelElement();
        this.separatorStatus = new CommandBarSeparator();
        this.labelSearchValueCaption = new RadLabelElement();
        this.labelSearchValue = new RadLabelElement();
        this.panelGrid = new System.Windows.Forms.Panel();
        this.gridData = new RadGridView();
        ((ISupportInitialize)this.radRibbonBar).BeginInit();
        ((ISupportInitialize)this.radStatusStrip).BeginInit();
        this.panelGrid.SuspendLayout();
        ((ISupportInitialize)this.gridData).BeginInit();
        ((ISupportInitialize)this.gridData.MasterTemplate).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        this.SuspendLayout();
        // 
        // radRibbonBar
        // 
        this.radRibbonBar.CommandTabs.AddRange(new RadItem[] { this.ribbonTabHome });
        this.radRibbonBar.Location = new Point(0, 0);
        this.radRibbonBar.Name = ResourceStrings.GetString(-408651584);
        this.radRibbonBar.RootElement.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
        this.radRibbonBar.Size = new Size(1016, 167);
        this.radRibbonBar.StartButtonImage = null;
        this.radRibbonBar.TabIndex = 0;
        this.radRibbonBar.Text = ResourceStrings.GetString(-408651236);
        // 
        // ribbonTabHome
        // 
        this.ribbonTabHome.IsSelected = true;
        this.ribbonTabHome.Items.AddRange(new RadItem[] { this.groupSearch, this.groupDuplicates, this.groupExport, this.groupSettings, this.groupAbout });
        this.ribbonTabHome.Name = ResourceStrings.GetString(-408651564);
        this.ribbonTabHome.Text = ResourceStrings.GetString(-408651464);
        this.ribbonTabHome.UseMnemonic = false;
        // 
        // groupSearch
        // 
        this.groupSearch.Items.AddRange(new RadItem[] { this.buttonOpenData, this.buttonSearchKeyword, this.buttonPickKeywords, this.buttonFilter, this.buttonReset });
        this.groupSearch.Name = ResourceStrings.GetString(-408651467);
        this.groupSearch.Text = ResourceStrings.GetString(-408681956);
        // 
        // buttonOpenData
        // 
        this.buttonOpenData.AutoSize = false;
        this.buttonOpenData.Bounds = new Rectangle(0, 0, 60, 66);
        this.buttonOpenData.Image = (Image)resources.GetObject(ResourceStrings.GetString(-408651497));
        this.buttonOpenData.ImageAlignment = ContentAlignment.TopCenter;
        this.buttonOpenData.Name = ResourceStrings.GetString(-408651405);
        this.buttonOpenData.Text = ResourceStrings.GetString(-408671177);
        this.buttonOpenData.TextAlignment = ContentAlignment.BottomCenter;
        this.buttonOpenData.TextImageRelation = TextImageRelation.ImageAboveText;
        this.buttonOpenData.ToolTipText = ResourceStrings.GetString(-408651195);
        this.buttonOpenData.Click += new EventHandler(this.ButtonElementOpenData_Click);
        // 
        // buttonSearchKeyword
        // 
        this.buttonSearchKeyword.AutoSize = false;
        this.buttonSearchKeyword.Bounds = new Rectangle(0, 0, 60, 66);
        this.buttonSearchKeyword.Image = (Image)resources.GetObject(ResourceStrings.GetString(-408651451));
        this.buttonSearchKeyword.ImageAlignment = ContentAlignment.TopCenter;
        this.buttonSearchKeyword.Name = ResourceStrings.GetString(-408651357);
        this.buttonSearchKeyword.Text = ResourceStrings.GetString(-408679535);
        this.buttonSearchKeyword.TextAlignment = ContentAlignment.BottomCenter;
        this.buttonSearchKeyword.TextImageRelation = TextImageRelation.ImageAboveText;
        this.buttonSearchKeyword.ToolTipText = ResourceStrings.GetString(-408650446);
        this.buttonSearchKeyword.Click += new EventHandler(this.ButtonElementSearchKeyword_Click);
        // 
        // buttonPickKeywords
        // 
        this.buttonPickKeywords.AutoSize = false;
        this.buttonPickKeywords.Bounds = new Rectangle(0, 0, 60, 66);
        this.buttonPickKeywords.Image = (Image)resources.GetObject(ResourceStrings.GetString(-408651337));
        this.buttonPickKeywords.ImageAlignment = ContentAlignment.TopCenter;
        this.buttonPickKeywords.Name = ResourceStrings.GetString(-408651285);
        this.buttonPickKeywords.Text = ResourceStrings.GetString(-408651275);
        this.buttonPickKeywords.TextAlignment = ContentAlignment.BottomCenter;
        this.buttonPickKeywords.TextImageRelation = TextImageRelation.ImageAboveText;
        this.buttonPickKeywords.ToolTipText = ResourceStrings.GetString(-408651326);
        this.buttonPickKeywords.Click += new EventHandler(this.ButtonElementPickKeywords_Click);
        // 
        // buttonFilter
        // 
        this.buttonFilter.AutoSize = false;
        this.buttonFilter.Bounds = new Rectangle(0, 0, 60, 66);
        this.buttonFilter.Enabled = false;
        this.buttonFilter.Image = (Image)resources.GetObject(ResourceStrings.GetString(-408652253));
        this.buttonFilter.ImageAlignment = ContentAlignment.TopCenter;
        this.buttonFilter.Name = ResourceStrings.GetString(-408652274);
        this.buttonFilter.Text = ResourceStrings.GetString(-408667546);
        this.buttonFilter.TextAlignment = ContentAlignment.BottomCenter;
        this.buttonFilter.TextImageRelation = TextImageRelation.ImageAboveText;
        this.buttonFilter.ToolTipText = ResourceStrings.GetString(-408652265);
        this.buttonFilter.Click += new EventHandler(this.ButtonElementFilter_Click);
        // 
        // buttonReset
        // 
        this.buttonReset.AutoSize = false;
        this.buttonReset.Bounds = new Rectangle(0, 0, 60, 66);
        this.buttonReset.Enabled = false;
        this.buttonReset.Image = (Image)resources.GetObject(ResourceStrings.GetString(-408652166));
        this.buttonReset.ImageAlignment = ContentAlignment.TopCenter;
        this.buttonReset.Name = ResourceStrings.GetString(-408682060);
        this.buttonReset.Text = ResourceStrings.GetString(-408652211);
        this.buttonReset.TextAlignment = ContentAlignment.BottomCenter;
        this.buttonReset.TextImageRelation = TextImageRelation.ImageAboveText;
        this.buttonReset.Click += new EventHandler(this.ButtonElementReset_Click);
        // 
        // groupDuplicates
        // 
        this.groupDuplicates.Enabled = false;
        this.groupDuplicates.Items.AddRange(new RadItem[] { this.buttonRemoveDuplicates });
        this.groupDuplicates.Name = ResourceStrings.GetString(-408652199);
        this.groupDuplicates.Text = ResourceStrings.GetString(-408652104);
        // 
        // buttonRemoveDuplicates
        // 
        this.buttonRemoveDuplicates.Image = (Image)resources.GetObject(ResourceStrings.GetString(-408652152));
        this.buttonRemoveDuplicates.ImageAlignment = ContentAlignment.MiddleCenter;
        this.buttonRemoveDuplicates.Name = ResourceStrings.GetString(-408652056);
        this.buttonRemoveDuplicates.Text = ResourceStrings.GetString(-408651212);
        this.buttonRemoveDuplicates.TextImageRelation = TextImageRelation.ImageAboveText;
        this.buttonRemoveDuplicates.Click += new EventHandler(this.ButtonElementDataSelectionMode_Click);
        // 
        // groupExport
        // 
        this.groupExport.Enabled = false;
        this.groupExport.Items.AddRange(new RadItem[] { this.buttonExport });
        this.groupExport.Name = ResourceStrings.GetString(-408652042);
        this.groupExport.Text = ResourceStrings.GetString(-408673095);
        // 
        // buttonExport
        // 
        this.buttonExport.AutoSize = false;
        this.buttonExport.Bounds = new Rectangle(0, 0, 60, 66);
        this.buttonExport.Image = (Image)resources.GetObject(ResourceStrings.GetString(-408652080));
        this.buttonExport.ImageAlignment = ContentAlignment.TopCenter;
        this.buttonExport.Name = ResourceStrings.GetString(-408678040);
        this.buttonExport.Text = ResourceStrings.GetString(-408651996);
        this.buttonExport.TextAlignment = ContentAlignment.BottomCenter;
        this.buttonExport.TextImageRelation = TextImageRelation.ImageAboveText;
        this.buttonExport.Click += new EventHandler(this.ButtonElementExport_Click);
        // 
        // groupSettings
        // 
        this.groupSettings.Items.AddRange(new RadItem[] { this.buttonDatabaseSettings, this.buttonFolderSettings });
        this.groupSettings.Name = ResourceStrings.GetString(-408651983);
        this.groupSettings.Text = ResourceStrings.GetString(-408681977);
        // 
        // buttonDatabaseSettings
        // 
        this.buttonDatabaseSettings.AutoSize = false;
        this.buttonDatabaseSettings.Bounds = new Rectangle(0, 0, 60, 66);
        this.buttonDatabaseSettings.Image = (Image)resources.GetObject(ResourceStrings.GetString(-408652003));
        this.buttonDatabaseSettings.ImageAlignment = ContentAlignment.TopCenter;
        this.buttonDatabaseSettings.Name = ResourceStrings.GetString(-408651906);
        this.buttonDatabaseSettings.Text = ResourceStrings.GetString(-408651162);
        this.buttonDatabaseSettings.TextAlignment = ContentAlignment.BottomCenter;
        this.buttonDatabaseSettings.TextImageRelation = TextImageRelation.ImageAboveText;
        this.buttonDatabaseSettings.ToolTipText = ResourceStrings.GetString(-408651963);
        this.buttonDatabaseSettings.Click += new EventHandler(this.ButtonElementDatabaseSettings_Click);
        // 
        // buttonFolderSettings
        // 
        this.buttonFolderSettings.AutoSize = false;
        this.buttonFolderSettings.Bounds = new Rectangle(0, 0, 60, 66);
        this.buttonFolderSettings.Image = (Image)resources.GetObject(ResourceStrings.GetString(-408651859));
        this.buttonFolderSettings.ImageAlignment = ContentAlignment.TopCenter;
        this.buttonFolderSettings.Name = ResourceStrings.GetString(-408651896);
        this.buttonFolderSettings.Text = ResourceStrings.GetString(-408673095);
        this.buttonFolderSettings.TextAlignment = ContentAlignment.BottomCenter;
        this.buttonFolderSettings.TextImageRelation = TextImageRelation.ImageAboveText;
        this.buttonFolderSettings.ToolTipText = ResourceStrings.GetString(-408651887);
        this.buttonFolderSettings.Click += new EventHandler(this.ButtonElementSetting_Click);
        // 
        // groupAbout
        // 
        this.groupAbout.Items.AddRange(new RadItem[] { this.buttonAbout });
        this.groupAbout.Name = ResourceStrings.GetString(-408651781);
        this.groupAbout.Text = ResourceStrings.GetString(-408681884);
        // 
        // buttonAbout
        // 
        this.buttonAbout.AutoSize = false;
        this.buttonAbout.Bounds = new Rectangle(0, 0, 58, 66);
        this.buttonAbout.DisplayStyle = DisplayStyle.Image;
        this.buttonAbout.Image = (Image)resources.GetObject(ResourceStrings.GetString(-408651834));
        this.buttonAbout.ImageAlignment = ContentAlignment.MiddleCenter;
        this.buttonAbout.Name = ResourceStrings.GetString(-408652759);
        this.buttonAbout.Text = string.Empty;
        this.buttonAbout.TextAlignment = ContentAlignment.BottomRight;
        this.buttonAbout.TextImageRelation = TextImageRelation.ImageAboveText;
        this.buttonAbout.ToolTipText = ResourceStrings.GetString(-408652742);
        this.buttonAbout.Click += new EventHandler(this.ButtonElementAbout_Click);
        // 
        // radStatusStrip
        // 
        this.radStatusStrip.Items.AddRange(new RadItem[] { this.labelStatusInformationLeft, this.labelStatusInformationRight, this.separatorStatus, this.labelSearchValueCaption, this.labelSearchValue });
        this.radStatusStrip.Location = new Point(0, 737);
        this.radStatusStrip.Name = ResourceStrings.GetString(-408652786);
        this.radStatusStrip.Size = new Size(1016, 26);
        this.radStatusStrip.SizingGrip = false;
        this.radStatusStrip.TabIndex = 1;
        // 
        // labelStatusInformationLeft
        // 
        this.labelStatusInformationLeft.Name = ResourceStrings.GetString(-408652784);
        this.radStatusStrip.SetSpring(this.labelStatusInformationLeft, false);
        this.labelStatusInformationLeft.Text = ResourceStrings.GetString(-408652679);
        this.labelStatusInformationLeft.TextWrap = true;
        // 
        // labelStatusInformationRight
        // 
        this.labelStatusInformationRight.Name = ResourceStrings.GetString(-408678677);
        this.radStatusStrip.SetSpring(this.labelStatusInformationRight, false);
        this.labelStatusInformationRight.Text = ResourceStrings.GetString(-408678552);
        this.labelStatusInformationRight.TextWrap = true;
        // 
        // separatorStatus
        // 
        this.separatorStatus.Name = ResourceStrings.GetString(-408652726);
        this.radStatusStrip.SetSpring(this.separatorStatus, false);
        this.separatorStatus.VisibleInOverflowMenu = false;
        // 
        // labelSearchValueCaption
        // 
        this.labelSearchValueCaption.Name = ResourceStrings.GetString(-408652713);
        this.radStatusStrip.SetSpring(this.labelSearchValueCaption, false);
        this.labelSearchValueCaption.Text = ResourceStrings.GetString(-408652616);
        this.labelSearchValueCaption.TextWrap = true;
        // 
        // labelSearchValue
        // 
        this.labelSearchValue.Name = ResourceStrings.GetString(-408652620);
        this.radStatusStrip.SetSpring(this.labelSearchValue, false);
        this.labelSearchValue.Text = string.Empty;
        this.labelSearchValue.TextWrap = true;
        // 
        // panelGrid
        // 
        this.panelGrid.Controls.Add(this.gridData);
        this.panelGrid.Dock = DockStyle.Fill;
        this.panelGrid.Location = new Point(0, 167);
        this.panelGrid.Name = ResourceStrings.GetString(-408652646);
        this.panelGrid.Size = new Size(1016, 570);
        this.panelGrid.TabIndex = 2;
        // 
        // gridData
        // 
        this.gridData.Dock = DockStyle.Fill;
        this.gridData.Location = new Point(0, 0);
        this.gridData.Name = ResourceStrings.GetString(-408678754);
        this.gridData.Size = new Size(1016, 570);
        this.gridData.TabIndex = 0;
        this.gridData.FilterChanged += new GridViewCollectionChangedEventHandler(this.GridView_FilterChanged);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1016, 763);
        this.Controls.Add(this.panelGrid);
        this.Controls.Add(this.radStatusStrip);
        this.Controls.Add(this.radRibbonBar);
        this.Icon = (Icon)resources.GetObject(ResourceStrings.GetString(-408652651));
        this.MinimumSize = new Size(800, 600);
        this.Name = ResourceStrings.GetString(-408652572);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = ResourceStrings.GetString(-408651236);
        this.WindowState = FormWindowState.Maximized;
        this.Load += new EventHandler(this.Main_Load);
        ((ISupportInitialize)this.radRibbonBar).EndInit();
        ((ISupportInitialize)this.radStatusStrip).EndInit();
        this.panelGrid.ResumeLayout(false);
        ((ISupportInitialize)this.gridData.MasterTemplate).EndInit();
        ((ISupportInitialize)this.gridData).EndInit();
        ((ISupportInitialize)this).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
