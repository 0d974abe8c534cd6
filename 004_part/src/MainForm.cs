/*
 * Runs the main ribbon window of a lookup tool over a SQLite catalogue. On load it prepares the
 * database, restores a saved trial date and registration flag, and may prompt the user to restart
 * the trial or register. The trial and register commands load the data-source catalogue once into
 * SessionData.DataSources. The search command queries those sources for pasted numbers and lists
 * one loader per matched number; selecting items shows their records in the grid after a short
 * timer, and export writes each selected item to an xlsx file. Closing saves the trial state only
 * when a trial date exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SharpConfig;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

public sealed class MainForm : RadRibbonForm {
    /// <summary>
    /// Null until a trial starts or a saved date parses; whether it has a value decides both the
    /// load-time prompts and whether anything is saved on close.
    /// </summary>
    private DateTime? trialStartDate;

    /// <summary>
    /// Saved and restored together with the trial date; while true the register button stays
    /// disabled.
    /// </summary>
    private bool isRegistered;

    /// <summary>
    /// Set after the first catalogue load so EnsureDataLoaded shows the waiting dialog only once
    /// per session.
    /// </summary>
    private bool dataLoaded;

    /// <summary>
    /// True while the list is being filled, so the selection handler does not start a record load
    /// for each added item.
    /// </summary>
    private bool isPopulating;

    /// <summary>
    /// One-shot 5 ms debounce: every selection change restarts it, and its tick disables it before
    /// loading, so a burst of changes loads only the last pending item.
    /// </summary>
    private System.Windows.Forms.Timer selectionTimer;

    /// <summary>
    /// Cached in Load; the selection handler checks its count and export iterates over it.
    /// </summary>
    private RadListDataItemSelectedCollection selectedItems;

    /// <summary>
    /// Last item reported by the selection handler, read when the timer fires.
    /// </summary>
    private RadListDataItem pendingItem;

    /// <summary>
    /// Ensures the grid's column formatting runs only on the first fill; ClearResults does not
    /// reset it.
    /// </summary>
    private bool columnsFormatted;

    private IContainer components;

    private RadRibbonBar ribbonBar;

    private RadStatusStrip statusStrip;

    private Panel mainPanel;

    private RibbonTab homeTab;

    private RadSplitContainer splitContainer;

    private SplitPanel leftPanel;

    private RadListControl numberList;

    private SplitPanel rightPanel;

    private RadGridView summaryGrid;

    private RadRibbonBarGroup registerGroup;

    private RadRibbonBarGroup searchGroup;

    private RadRibbonBarGroup exportGroup;

    private RadRibbonBarGroup settingsGroup;

    private RadButtonElement aboutButton;

    private RadButtonElement searchButton;

    private RadButtonElement registerButton;

    private RadButtonElement trialButton;

    private RadButtonElement exportButton;

    private RadLabelElement statusLabel;

    public MainForm() {
        InitializeComponent();
    }

    private void MainForm_Load(object sender, EventArgs e) {
        RibbonHelper.Configure(base.RibbonBar);
        AppUi.SetTitle("1.4.7");
        AppUi.ApplyCulture();
        AppUi.AppendVersionToTitle(this);
        // If the database cannot be prepared the form closes here, before the grid, splitter and
        // timer are set up.
        if (!ConnectionFactory.EnsureDatabase()) {
            base.Close();
            return;
        }
        GridExtensions.ApplyGridSettings(summaryGrid, GridSettings.Default);
        // The left list panel gets a fixed 75 px width, so resizing the window only resizes the
        // grid.
        Telerik.WinControls.UI.Docking.SplitPanelSizeInfo sizeInfo = splitContainer.SplitPanels[0].SizeInfo;
        sizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
        sizeInfo.AbsoluteSize = new Size(75, 0);
        selectedItems = numberList.SelectedItems;
        selectionTimer = new System.Windows.Forms.Timer {
            Interval = 5
        };
        selectionTimer.Tick += delegate {
            selectionTimer.Enabled = false;
            ShowSelectedRecords();
        };
        // Without a database file, settings are not read and the search group keeps its
        // designer-disabled state.
        if (System.IO.File.Exists(AppPaths.DatabasePath)) {
            LoadSettings();
            EnableCommands();
            if (trialStartDate.HasValue) {
                // Whole days since the trial start; for example, a start 40 days ago gives 40 > 30
                // and offers to rerun the trial flow, which resets the start to today. Exactly 30
                // days falls to the else branch, which prompts only unregistered users to open
                // registration.
                if ((int)(DateTime.Today - trialStartDate.Value).TotalDays > 30) {
                    if (System.Windows.Forms.MessageBox.Show("Hủy bỏ đăng ký sẽ phải thực hiện lại quá trình đăng ký.\n\nQuý khách xác nhận hủy bỏ đăng ký ?", "1.4.7", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK) {
                        trialButton.PerformClick();
                    }
                } else if (!isRegistered && System.Windows.Forms.MessageBox.Show("Đăng ký tất cả phiên bản đều tương thích.\n\nQuý khách muốn nâng cấp lên phiên bản mới ?", "1.4.7", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK) {
                    registerButton.PerformClick();
                }
            }
        }
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
        if (trialStartDate.HasValue) {
            Configuration config = new Configuration();
            // The same format string is parsed in LoadSettings and must stay identical, or
            // TryParseExact fails and the saved state is ignored on the next start.
            config["CFG"]["D"].StringValue = trialStartDate.Value.ToString("HHmmf°ddmmMMMMyyyy", System.Globalization.CultureInfo.InvariantCulture);
            config["CFG"]["G"].BoolValue = isRegistered;
            config.SaveToFile(AppPaths.ConfigPath);
        }
    }

    /// <summary>
    /// A missing file, an unparsable date or any exception leaves both fields unchanged; the
    /// registration flag is read only when the date parses.
    /// </summary>
    private void LoadSettings() {
        if (System.IO.File.Exists(AppPaths.ConfigPath)) {
            try {
                Configuration config = Configuration.LoadFromFile(AppPaths.ConfigPath);
                DateTime date;
                if (DateTime.TryParseExact(config["CFG"]["D"].StringValue, "HHmmf°ddmmMMMMyyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date)) {
                    trialStartDate = date;
                    isRegistered = config["CFG"]["G"].BoolValue;
                }
            } catch {
            }
        }
    }

    private void EnableCommands() {
        // Search becomes available unconditionally, while registration stays available only until
        // it succeeds.
        registerButton.Enabled = !isRegistered;
        searchGroup.Enabled = true;
    }

    private void DisableCommands() {
        registerButton.Enabled = false;
        searchGroup.Enabled = false;
    }

    /// <summary>
    /// Empties the list and grid, disables export and blanks the status text before a new trial or
    /// search.
    /// </summary>
    private void ClearResults() {
        numberList.Items.Clear();
        summaryGrid.DataSource = null;
        exportGroup.Enabled = false;
        statusLabel.Text = string.Empty;
    }

    /// <summary>
    /// Returns without loading when the database file is missing or the catalogue is already
    /// loaded; otherwise LoadDataSources runs behind a modal waiting dialog, and the flag is set
    /// after the dialog closes, however many sources were added.
    /// </summary>
    private void EnsureDataLoaded() {
        if (!System.IO.File.Exists(AppPaths.DatabasePath)) {
            return;
        }
        if (dataLoaded) {
            return;
        }
        using (WaitingDialog dialog = new WaitingDialog("Tải tập tin dữ liệu...", RunDataLoad)) {
            dialog.ShowDialog();
        }
        dataLoaded = true;
    }

    /// <summary>
    /// Each T_ZIP row names, through its PASS value, a second table listing that source's columns;
    /// rows whose table cannot be loaded are skipped. Sources are appended without clearing the
    /// list, so only the dataLoaded guard prevents a second pass from adding them again.
    /// </summary>
    private void LoadDataSources() {
        using (SQLiteConnection connection = new SQLiteConnection(ConnectionFactory.BuildConnectionString(AppPaths.DatabasePath))) {
            connection.Open();
            DataTable zipTable;
            if (ConnectionFactory.TryLoadTable(connection, "T_ZIP", out zipTable)) {
                DataColumnCollection zipColumns = zipTable.Columns;
                DataColumn idColumn = zipColumns["ID"];
                DataColumn nameColumn = zipColumns["NAME"];
                DataColumn timeColumn = zipColumns["MATIME"];
                DataColumn passColumn = zipColumns["PASS"];
                DataRowCollection zipRows = zipTable.Rows;
                for (int i = 0; i < zipRows.Count; i++) {
                    DataRow zipRow = zipRows[i];
                    // PASS is used both as a table name and, below, cast to int as TableNumber, so
                    // it must be stored as an integer.
                    if (ConnectionFactory.TryLoadTable(connection, zipRow[passColumn].ToString(), out DataTable sheetTable)) {
                        DataColumnCollection sheetColumns = sheetTable.Columns;
                        DataColumn sheetNameColumn = sheetColumns["NAME"];
                        DataColumn fromColumn = sheetColumns["FROMSE"];
                        DataColumn toColumn = sheetColumns["TOSE"];
                        DataColumn sheetIndexColumn = sheetColumns["SHEETINDEX"];
                        DataRowCollection sheetRows = sheetTable.Rows;
                        List<ColumnInfo> columns = new List<ColumnInfo>(sheetRows.Count);
                        for (int j = 0; j < sheetRows.Count; j++) {
                            DataRow sheetRow = sheetRows[j];
                            // The casts require NAME to be text, FROMSE and TOSE boolean and
                            // SHEETINDEX integer.
                            columns.Add(new ColumnInfo {
                                Name = (string)sheetRow[sheetNameColumn],
                                IsFrom = (bool)sheetRow[fromColumn],
                                IsTo = (bool)sheetRow[toColumn],
                                SheetIndex = (int)sheetRow[sheetIndexColumn]
                            });
                        }
                        SessionData.DataSources.Add(new DataSource {
                            Id = (long)zipRow[idColumn],
                            Name = (string)zipRow[nameColumn],
                            ModifiedTime = (DateTime)zipRow[timeColumn],
                            TableNumber = (int)zipRow[passColumn],
                            Columns = columns
                        });
                    }
                }
            }
        }
    }

    private void TrialButton_Click(object sender, EventArgs e) {
        using (SelectionDialog selectionDialog = new SelectionDialog()) {
            if (selectionDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return;
            }
            // The dialog returns its choices in Tag as one string separated by '|'.
            string[] selections = ((string)selectionDialog.Tag).Split('|');
            EnsureDataLoaded();
            // Commands stay disabled if the result dialog ends with no data sources, whether it
            // returns OK (error shown) or another result (silent return).
            DisableCommands();
            ClearResults();
            using (ResultDialog resultDialog = new ResultDialog(selections)) {
                if (resultDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    if (SessionData.DataSources.Count == 0) {
                        AppUi.ShowError("Cú pháp hoặc mẫu tin không hợp lệ!");
                        return;
                    }
                } else if (SessionData.DataSources.Count == 0) {
                    return;
                }
                // Reached only when at least one source exists; the trial starts today as
                // unregistered, and the flag stops EnsureDataLoaded from loading again.
                dataLoaded = true;
                trialStartDate = DateTime.Now.Date;
                isRegistered = false;
                EnableCommands();
                // The count is inserted, followed by "s" whenever it is not exactly 1.
                if (System.Windows.Forms.MessageBox.Show(string.Format("Dùng thử được tối đa 30 ngày với {0} loại tổng đài{1}.\n\nQuý khách muốn đăng ký toàn bộ bản quyền ?", SessionData.DataSources.Count, SessionData.DataSources.Count == 1 ? string.Empty : "s"), "1.4.7", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK) {
                    registerButton.PerformClick();
                }
            }
        }
    }

    private void RegisterButton_Click(object sender, EventArgs e) {
        // The catalogue is loaded before activation; only an OK result sets the flag, and the flag
        // is persisted on close only if a trial date exists.
        EnsureDataLoaded();
        using (ActivationDialog dialog = new ActivationDialog()) {
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return;
            }
        }
        isRegistered = true;
        registerButton.Enabled = false;
        AppUi.ShowInfo("Quý khách đã đăng ký thành công toàn bộ bản quyền!");
    }

    private void SearchButton_Click(object sender, EventArgs e) {
        string[] parts;
        using (PasteListDialog dialog = new PasteListDialog("gõ nội dung ?")) {
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return;
            }
            // Text is split on spaces and commas with empty pieces dropped, then deduplicated
            // ordinally; for example "a,b b" gives "a", "b", "b" and then "a", "b".
            parts = TextFileHelper.ConvertText((string)dialog.Tag, TextEncoding.Unicode).Split(new char[] {
                ' ',
                ','
            }, StringSplitOptions.RemoveEmptyEntries);
        }
        ClearResults();
        List<string> numbers = new List<string>();
        foreach (string part in parts.Distinct(StringComparer.Ordinal)) {
            string text;
            FileTypeInfo info;
            // Only parts identified with Kind 5 are kept, and the identified text replaces the raw
            // part.
            if (FileInspector.TryIdentify(part, out text, out info, false) && info.Kind == 5) {
                numbers.Add(text);
            }
        }
        if (numbers.Count == 0) {
            AppUi.ShowError("Số thuê bao không hợp lệ!");
            return;
        }
        // The catalogue is loaded only after validation, so invalid input never triggers the load.
        EnsureDataLoaded();
        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
        if (!TrySearch(numbers, out List<SqliteRecordLoader> loaders)) {
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            AppUi.ShowError("Không tìm thấy dữ liệu của " + ((numbers.Count == 1) ? string.Empty : "s") + " tổng đài!");
            return;
        }
        System.Windows.Forms.Cursor.Current = Cursors.Default;
        // Items are added with the handler muted; selecting index 0 afterwards fires a normal
        // selection change, which shows the first number's records through the timer.
        isPopulating = true;
        numberList.BeginUpdate();
        for (int i = 0; i < loaders.Count; i++) {
            SqliteRecordLoader loader = loaders[i];
            numberList.Items.Add(new RadListDataItem(loader.Pattern, loader));
        }
        numberList.EndUpdate();
        isPopulating = false;
        numberList.SelectedIndex = 0;
        exportGroup.Enabled = true;
        AppUi.ShowInfo(string.Format("Phát hiện dữ liệu của {0} tổng đài{1}!", loaders.Count, (loaders.Count == 1) ? string.Empty : "s"));
    }

    private bool TrySearch(List<string> numbers, out List<SqliteRecordLoader> loaders) {
        // Numbers are quoted with single quotes doubled and joined by "','" between two decoded
        // fragments; the result is then used as a format string whose argument 0 is each column's
        // SheetIndex.
        string query = StringDecoder.Decode(-469698388) + string.Join("','", numbers.Select(n => n.Replace("'", "''"))) + StringDecoder.Decode(-469698196);
        // Maps each matched number to copies of the sources it was found in, with each copy
        // holding only the matching columns.
        Dictionary<string, List<DataSource>> matches = new Dictionary<string, List<DataSource>>(numbers.Count, StringComparer.Ordinal);
        using (SQLiteConnection connection = new SQLiteConnection(ConnectionFactory.BuildConnectionString(AppPaths.DatabasePath))) {
            connection.Open();
            using (SQLiteCommand command = connection.CreateCommand()) {
                for (int i = 0; i < SessionData.DataSources.Count; i++) {
                    DataSource source = SessionData.DataSources[i];
                    // A source is queried only if a file named after it with ".dat" exists, and
                    // each column only if a file named source plus column name exists, both
                    // resolved against the current directory.
                    if (System.IO.File.Exists(source.Name + ".dat")) {
                        for (int j = 0; j < source.Columns.Count; j++) {
                            ColumnInfo column = source.Columns[j];
                            if (System.IO.File.Exists(source.Name + column.Name)) {
                                command.CommandText = string.Format(query, column.SheetIndex);
                                using (SQLiteDataReader reader = command.ExecuteReader()) {
                                    if (!reader.HasRows) {
                                        continue;
                                    }
                                    while (reader.Read()) {
                                        // Column 0 of every result row is read as the number
                                        // string that groups matches.
                                        string number = (string)reader[0];
                                        if (!matches.TryGetValue(number, out List<DataSource> sources)) {
                                            sources = new List<DataSource>();
                                            matches.Add(number, sources);
                                        }
                                        // Source copies are matched by Name; for example, a number
                                        // found in columns A and C of source X ends as one entry X
                                        // holding A and C.
                                        DataSource match = sources.Find((DataSource e) => e.Name == source.Name);
                                        if (match == null) {
                                            match = new DataSource {
                                                Name = source.Name,
                                                Columns = new List<ColumnInfo>()
                                            };
                                            sources.Add(match);
                                        }
                                        match.Columns.Add(column);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        if (matches.Count != 0) {
            loaders = new List<SqliteRecordLoader>(matches.Count);
            foreach (KeyValuePair<string, List<DataSource>> entry in matches) {
                loaders.Add(new SqliteRecordLoader(entry.Key, entry.Value));
            }
            return true;
        }
        // On failure loaders is null and must not be used.
        loaders = null;
        return false;
    }

    private void NumberList_SelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e) {
        // Ignored while the list is being filled, when nothing is selected, or when the event
        // carries no new items.
        if (!isPopulating && selectedItems.Count != 0) {
            if (e.NewItems == null || e.NewItems.Count == 0) {
                return;
            }
            pendingItem = (e.NewItems[0] as RadListDataItem);
            // Disabling and then re-enabling restarts the countdown instead of letting an earlier
            // tick fire.
            selectionTimer.Enabled = false;
            selectionTimer.Enabled = true;
        }
    }

    private void ShowSelectedRecords() {
        // Depends on pendingItem having been set by the selection handler before the timer was
        // started.
        SqliteRecordLoader loader = (SqliteRecordLoader)pendingItem.Value;
        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
        summaryGrid.DataSource = loader.LoadRecords();
        System.Windows.Forms.Cursor.Current = Cursors.Default;
        if (!columnsFormatted) {
            GridExtensions.FormatGridColumns(summaryGrid);
            columnsFormatted = true;
        }
        // Columns are resized on every load, although formatting runs only the first time.
        summaryGrid.BestFitColumns();
        // The status shows the loader's pattern and its source count, with "s" added unless the
        // count is 1.
        statusLabel.Text = string.Format("{0} => phát hiện {1} giao dịch{2}!", loader.Pattern, loader.Sources.Count, (loader.Sources.Count == 1) ? string.Empty : "s");
    }

    private void ExportButton_Click(object sender, EventArgs e) {
        // Nothing is exported unless a folder is chosen.
        if (FolderDialogs.SelectTimestampedFolder(ProgramPaths.OutputFolder, "Xác định vị trí thư mục lưu kết quả", out string folder)) {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < selectedItems.Count; i++) {
                // Records are reloaded for each selected item rather than taken from the grid, so
                // every selected item is exported, not only the one displayed.
                SqliteRecordLoader loader = (SqliteRecordLoader)selectedItems[i].Value;
                DataTable table = loader.LoadRecords();
                TableFormatter.Format(table, "Cấu trúc chung");
                TableExporter.Export(new DataTable[] {
                    table
                }, ExportFormat.Xlsx, Path.Combine(folder, loader.Pattern + ".xlsx"), false, true, null);
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            FolderDialogs.ConfirmOpenFolder("Yêu cầu của Quý khách đã được thực hiện thành công!", folder);
        }
    }

    private void AboutButton_Click(object sender, EventArgs e) {
        using (AboutDialog dialog = new AboutDialog()) {
            dialog.ShowDialog();
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: register button, search group and export group start disabled, the list
    /// allows extended multi-selection, and Load, FormClosed and all command handlers are wired
    /// here.
    /// </summary>
    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        ribbonBar = new RadRibbonBar();
        homeTab = new RibbonTab();
        registerGroup = new RadRibbonBarGroup();
        trialButton = new RadButtonElement();
        registerButton = new RadButtonElement();
        searchGroup = new RadRibbonBarGroup();
        searchButton = new RadButtonElement();
        exportGroup = new RadRibbonBarGroup();
        exportButton = new RadButtonElement();
        settingsGroup = new RadRibbonBarGroup();
        aboutButton = new RadButtonElement();
        statusStrip = new RadStatusStrip();
        statusLabel = new RadLabelElement();
        mainPanel = new Panel();
        splitContainer = new RadSplitContainer();
        leftPanel = new SplitPanel();
        numberList = new RadListControl();
        rightPanel = new SplitPanel();
        summaryGrid = new RadGridView();
        ((ISupportInitialize)ribbonBar).BeginInit();
        ((ISupportInitialize)statusStrip).BeginInit();
        mainPanel.SuspendLayout();
        ((ISupportInitialize)splitContainer).BeginInit();
        splitContainer.SuspendLayout();
        ((ISupportInitialize)leftPanel).BeginInit();
        leftPanel.SuspendLayout();
        ((ISupportInitialize)numberList).BeginInit();
        ((ISupportInitialize)rightPanel).BeginInit();
        rightPanel.SuspendLayout();
        ((ISupportInitialize)summaryGrid).BeginInit();
        ((ISupportInitialize)summaryGrid.MasterTemplate).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        SuspendLayout();
        ribbonBar.CommandTabs.AddRange(homeTab);
        ribbonBar.Location = new Point(0, 0);
        ribbonBar.Name = "ribbonUi";
        ribbonBar.RootElement.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
        ribbonBar.Size = new Size(1016, 167);
        ribbonBar.StartButtonImage = null;
        ribbonBar.TabIndex = 0;
        ribbonBar.Text = "1.4.7";
        homeTab.IsSelected = true;
        homeTab.Items.AddRange(registerGroup, searchGroup, exportGroup, settingsGroup);
        homeTab.Name = "ribbonTabHome";
        homeTab.Text = "1.4.7";
        homeTab.UseMnemonic = false;
        registerGroup.Items.AddRange(trialButton, registerButton);
        registerGroup.Name = "ribbonBarGroupRegister";
        registerGroup.Text = "BẢN QUYỀN";
        trialButton.Image = (Image)resources.GetObject("buttonRADDefine.Image");
        trialButton.ImageAlignment = ContentAlignment.TopCenter;
        trialButton.Name = "buttonRADDefine";
        trialButton.Text = "Đăng ký\r\n&Dùng thử";
        trialButton.TextAlignment = ContentAlignment.BottomCenter;
        trialButton.TextImageRelation = TextImageRelation.ImageAboveText;
        trialButton.ToolTipText = "Chia sẻ bởi vendor.example";
        trialButton.Click += new EventHandler(TrialButton_Click);
        registerButton.Enabled = false;
        registerButton.Image = (Image)resources.GetObject("buttonRADDefine2.Image");
        registerButton.ImageAlignment = ContentAlignment.TopCenter;
        registerButton.Name = "buttonRADDefine2";
        registerButton.Text = "Đăng ký\r\nbản quyền";
        registerButton.TextAlignment = ContentAlignment.BottomCenter;
        registerButton.TextImageRelation = TextImageRelation.ImageAboveText;
        registerButton.ToolTipText = "Đăng ký bởi vendor.example";
        registerButton.Click += new EventHandler(RegisterButton_Click);
        searchGroup.Enabled = false;
        searchGroup.Items.AddRange(searchButton);
        searchGroup.Name = "ribbonBarGroupRADSearch";
        searchGroup.Text = "TRA SỐ";
        searchButton.Image = (Image)resources.GetObject("radButtonRADSearch.Image");
        searchButton.ImageAlignment = ContentAlignment.TopCenter;
        searchButton.Name = "radButtonRADSearch";
        searchButton.Text = "Số\r\nthuê bao";
        searchButton.TextAlignment = ContentAlignment.BottomCenter;
        searchButton.TextImageRelation = TextImageRelation.ImageAboveText;
        searchButton.ToolTipText = "Nhấn Ctrl+S để thao tác";
        searchButton.Click += new EventHandler(SearchButton_Click);
        exportGroup.Enabled = false;
        exportGroup.Items.AddRange(exportButton);
        exportGroup.Name = "ribbonBarGroupRADExport";
        exportGroup.Text = "XUẤT SỐ";
        exportButton.Image = (Image)resources.GetObject("radButtonRADExport.Image");
        exportButton.ImageAlignment = ContentAlignment.TopCenter;
        exportButton.Name = "radButtonRADExport";
        exportButton.Text = "Ra kết\r\nquả";
        exportButton.TextAlignment = ContentAlignment.BottomCenter;
        exportButton.TextImageRelation = TextImageRelation.ImageAboveText;
        exportButton.ToolTipText = "Nhấn Ctrl+E để thao tác";
        exportButton.Click += new EventHandler(ExportButton_Click);
        settingsGroup.Items.AddRange(aboutButton);
        settingsGroup.Name = "ribbonBarGroupSettings";
        settingsGroup.Text = "THIẾT LẬP";
        aboutButton.AutoSize = false;
        aboutButton.Bounds = new Rectangle(0, 0, 52, 67);
        aboutButton.DisplayStyle = DisplayStyle.Image;
        aboutButton.Image = (Image)resources.GetObject("radButtonElementTorneTia.ToggleButton.Image");
        aboutButton.ImageAlignment = ContentAlignment.MiddleCenter;
        aboutButton.Name = "radButtonElementTorneTia";
        aboutButton.Text = string.Empty;
        aboutButton.ToolTipText = "Chia sẻ bởi vendor.example";
        aboutButton.Click += new EventHandler(AboutButton_Click);
        statusStrip.Items.AddRange(statusLabel);
        statusStrip.Location = new Point(0, 737);
        statusStrip.Name = "radStatusStrip1";
        statusStrip.Size = new Size(1016, 26);
        statusStrip.SizingGrip = false;
        statusStrip.TabIndex = 1;
        statusLabel.Name = "radLabelElementStatus";
        statusStrip.SetSpring(statusLabel, false);
        statusLabel.Text = string.Empty;
        statusLabel.TextWrap = true;
        mainPanel.Controls.Add(splitContainer);
        mainPanel.Dock = DockStyle.Fill;
        mainPanel.Location = new Point(0, 167);
        mainPanel.Name = "radPanelMain";
        mainPanel.Size = new Size(1016, 570);
        mainPanel.TabIndex = 2;
        splitContainer.Controls.Add(leftPanel);
        splitContainer.Controls.Add(rightPanel);
        splitContainer.Dock = DockStyle.Fill;
        splitContainer.Location = new Point(0, 0);
        splitContainer.Name = "radSplitContainerAll";
        splitContainer.RootElement.MinSize = new Size(25, 25);
        splitContainer.Size = new Size(1016, 570);
        splitContainer.TabIndex = 0;
        splitContainer.TabStop = false;
        leftPanel.Controls.Add(numberList);
        leftPanel.Location = new Point(0, 0);
        leftPanel.Name = "radSplitContainerLeft";
        leftPanel.RootElement.MinSize = new Size(25, 25);
        leftPanel.Size = new Size(108, 570);
        leftPanel.SizeInfo.AutoSizeScale = new SizeF(-0.3932806f, 0f);
        leftPanel.SizeInfo.SplitterCorrection = new Size(-398, 0);
        leftPanel.TabIndex = 0;
        leftPanel.TabStop = false;
        leftPanel.Text = "radSplitContainerLeft";
        numberList.Dock = DockStyle.Fill;
        numberList.Location = new Point(0, 0);
        numberList.Name = "radListControlNumber";
        numberList.SelectionMode = SelectionMode.MultiExtended;
        numberList.Size = new Size(108, 570);
        numberList.TabIndex = 0;
        numberList.SelectedItemsChanged += new NotifyCollectionChangedEventHandler(NumberList_SelectedItemsChanged);
        rightPanel.Controls.Add(summaryGrid);
        rightPanel.Location = new Point(112, 0);
        rightPanel.Name = "radSplitContainerRight";
        rightPanel.RootElement.MinSize = new Size(25, 25);
        rightPanel.Size = new Size(904, 570);
        rightPanel.SizeInfo.AutoSizeScale = new SizeF(0.3932806f, 0f);
        rightPanel.SizeInfo.SplitterCorrection = new Size(398, 0);
        rightPanel.TabIndex = 1;
        rightPanel.TabStop = false;
        rightPanel.Text = "radSplitContainerRight";
        summaryGrid.Dock = DockStyle.Fill;
        summaryGrid.Location = new Point(0, 0);
        summaryGrid.Name = "radGridViewSummary";
        summaryGrid.Size = new Size(904, 570);
        summaryGrid.TabIndex = 0;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(1016, 763);
        base.Controls.Add(mainPanel);
        base.Controls.Add(statusStrip);
        base.Controls.Add(ribbonBar);
        base.Icon = (Icon)resources.GetObject("$this.Icon");
        base.Name = "RadFormRADmain";
        base.StartPosition = FormStartPosition.CenterScreen;
        base.Text = "1.4.7";
        base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        base.FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
        base.Load += new EventHandler(MainForm_Load);
        ((ISupportInitialize)ribbonBar).EndInit();
        ((ISupportInitialize)statusStrip).EndInit();
        mainPanel.ResumeLayout(false);
        ((ISupportInitialize)splitContainer).EndInit();
        splitContainer.ResumeLayout(false);
        ((ISupportInitialize)leftPanel).EndInit();
        leftPanel.ResumeLayout(false);
        ((ISupportInitialize)numberList).EndInit();
        ((ISupportInitialize)rightPanel).EndInit();
        rightPanel.ResumeLayout(false);
        ((ISupportInitialize)summaryGrid.MasterTemplate).EndInit();
        ((ISupportInitialize)summaryGrid).EndInit();
        ((ISupportInitialize)this).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Callback handed to WaitingDialog so the catalogue load runs while that dialog is shown.
    /// </summary>
    private void RunDataLoad() {
        LoadDataSources();
    }
}
