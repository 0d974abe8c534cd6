/*
 * A folder of record files is loaded, and each file is queried into a table. All rows are merged
 * into one undirected graph whose vertices are the number values in columns 1 and 2. Those values
 * are then listed in a tree by whether they occur in several files or only in one. The flow is
 * Load, then the recent-folder menu, then LoadFolder, which fills AppState.Current, then
 * OnAnalyzeClick, which builds the tables, graph and tree. Selecting a tree node hides the
 * previous VertexRowSet and binds the new one to the grid. AddVertex depends on the vertices,
 * vertexLookup and attributes fields, which OnAnalyzeClick sets before calling it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

public sealed class GraphExplorerForm : RadRibbonForm
{
    /// <summary>
    /// The one graph control, created in OnFormLoad, hosted in graphHost and also handed to
    /// VertexRowSet.GraphControl.
    /// </summary>
    private Smrf.NodeXL.Visualization.Wpf.NodeXLControl graphControl;
    /// <summary>
    /// Vertex collection of the graph built by the latest analysis; AddVertex appends to it.
    /// </summary>
    private Smrf.NodeXL.Core.IVertexCollection vertices;
    /// <summary>
    /// Attribute map of the source being processed; AddVertex reads it, so a vertex keeps the
    /// attributes of the source in which it was first created.
    /// </summary>
    private Dictionary<string, AttributeRecord> attributes;
    /// <summary>
    /// Maps each distinct number string (ordinal comparison) to its single vertex across all
    /// sources; rebuilt on every analysis.
    /// </summary>
    private Dictionary<string, Smrf.NodeXL.Core.IVertex> vertexLookup;

    /// <summary>
    /// Designer component container; released in Dispose.
    /// </summary>
    private global::System.ComponentModel.IContainer components;
    private RadRibbonBar ribbonBar;
    private RadStatusStrip statusStrip;
    private global::System.Windows.Forms.Panel mainPanel;
    private RadSplitContainer mainSplitContainer;
    private SplitPanel topSplitPanel;
    private RadSplitContainer topSplitContainer;
    private SplitPanel treeSplitPanel;
    private SplitPanel graphSplitPanel;
    private SplitPanel gridSplitPanel;
    private RadTreeView treeView;
    private global::System.Windows.Forms.Integration.ElementHost graphHost;
    private RadGridView recordsGrid;
    private RibbonTab homeTab;
    private RadRibbonBarGroup fileGroup;
    private RadSplitButtonElement openButton;
    private RadButtonElement closeButton;
    private RadRibbonBarGroup settingsGroup;
    private RadButtonElement settingsButton;
    private RadButtonElement openFolderButton;
    private RadLabelElement folderLabel;
    private CommandBarSeparator statusSeparator1;
    private RadLabelElement fileCountCaptionLabel;
    private RadLabelElement fileCountLabel;
    private RadRibbonBarGroup analysisGroup;
    private RadButtonElement analyzeButton;
    private CommandBarSeparator statusSeparator2;
    private RadLabelElement rowCountCaptionLabel;
    private RadLabelElement rowCountLabel;
    private RadRibbonBarGroup exportGroup;
    private RadButtonElement exportGraphButton;
    private RadButtonElement exportCheckedButton;
    private RadGroupBox searchGroupBox;
    private RadButton clearSearchButton;
    private RadLabel searchLabel;
    private RadButton searchButton;
    private RadTextBox searchTextBox;
    private RadRibbonBarGroup layoutGroup;
    private RadDropDownListElement layoutDropDown;

    public GraphExplorerForm()
    {
        // Only builds the controls; runtime setup waits for the Load event.
        InitializeComponent();
    }

    private void OnFormLoad(object sender, global::System.EventArgs e)
    {
        // Message service is configured before the startup check, and the form closes immediately
        // if that check fails.
        RibbonBarExtensions.ApplyCompactLayout(base.RibbonBar);
        MessageService.SetCaption(ResourceStrings.Get(1445825408));
        MessageService.Initialize();
        MessageService.SetOwner(this);
        if (!AppEnvironment.CheckStartup())
        {
            Close();
            return;
        }
        // The spreadsheet license is set before any workbook is created for export.
        GemBox.Spreadsheet.SpreadsheetInfo.SetLicense(ResourceStrings.Get(1445843853));
        // FillLayouts must run before CreateGraphControl, which reads layoutDropDown.Items[0] as
        // its initial layout.
        FillLayouts();
        graphHost.Child = (VertexRowSet.GraphControl = graphControl = CreateGraphControl());
        GridHelper.Configure(recordsGrid, GridOptions.Default);
        {
            // Choosing a folder from the open button's recent-folder menu ends up in
            // OnImportRequested.
            RecentFolderMenu controller = new RecentFolderMenu(this, openButton, AppDefaults.RecentFolders, AppDefaults.RecentFoldersSetting, 10);
            controller.AddFolderSelectedHandler(OnImportRequested);
            // One options dialog is created here and reused; LoadFolder resets it and
            // OnAnalyzeClick shows it.
            AppState.OptionsForm = new ImportOptionsForm();
        }
    }

    private void OnFormClosing(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
    {
        // closeButton is enabled only while a folder is loaded (see SetLoadedState), so
        // confirmation is asked only then; any answer but OK cancels the close.
        if (closeButton.Enabled)
        {
            e.Cancel = (global::System.Windows.Forms.MessageBox.Show(ResourceStrings.Get(1445825360), ResourceStrings.Get(1445825408), global::System.Windows.Forms.MessageBoxButtons.OKCancel, global::System.Windows.Forms.MessageBoxIcon.Exclamation, global::System.Windows.Forms.MessageBoxDefaultButton.Button1) != global::System.Windows.Forms.DialogResult.OK);
        }
    }

    private void FillLayouts()
    {
        // Each item carries a layout object as its Value; OnLayoutChanged and CreateGraphControl
        // cast it back to ILayout, so every item must hold one.
        List<RadListDataItem> items = new List<RadListDataItem>(8)
        {
            new RadListDataItem(ResourceStrings.Get(1445847212), new Smrf.NodeXL.Layouts.CircleLayout()),
            new RadListDataItem(ResourceStrings.Get(1445825339), new Smrf.NodeXL.Layouts.GridLayout()),
            new RadListDataItem(ResourceStrings.Get(1445825318), new Smrf.NodeXL.Layouts.SugiyamaLayout()),
            new RadListDataItem(ResourceStrings.Get(1445825297), new Smrf.NodeXL.Layouts.FruchtermanReingoldLayout()),
            new RadListDataItem(ResourceStrings.Get(1445825292), new Smrf.NodeXL.Layouts.HarelKorenFastMultiscaleLayout()),
            new RadListDataItem(ResourceStrings.Get(1445825234), new Smrf.NodeXL.Layouts.SpiralLayout()),
            new RadListDataItem(ResourceStrings.Get(1445825247), new Smrf.NodeXL.Layouts.SinusoidHorizontalLayout()),
            new RadListDataItem(ResourceStrings.Get(1445825210), new Smrf.NodeXL.Layouts.SinusoidVerticalLayout())
        };
        layoutDropDown.Items.AddRange(items);
    }

    private Smrf.NodeXL.Visualization.Wpf.NodeXLControl CreateGraphControl()
    {
        // Vertices are drawn as text labels, and their tooltips come from the per-vertex values
        // set in OnAnalyzeClick.
        Smrf.NodeXL.Visualization.Wpf.NodeXLControl control = new Smrf.NodeXL.Visualization.Wpf.NodeXLControl
        {
            VertexShape = Smrf.NodeXL.Visualization.Wpf.VertexShape.Label,
            EdgeColor = System.Windows.Media.Colors.Black,
            ShowVertexToolTips = true,
            Layout = (Smrf.NodeXL.Layouts.ILayout)layoutDropDown.Items[0].Value
        };
        // The drawer is cast to the shared base type to reach SetFont; the label font size is 12.
        control.GraphDrawer.VertexDrawer.Effect = Smrf.NodeXL.Visualization.Wpf.VertexEffect.DropShadow;
        ((Smrf.NodeXL.Visualization.Wpf.VertexAndEdgeDrawerBase)control.GraphDrawer.VertexDrawer).SetFont(new System.Windows.Media.Typeface(ResourceStrings.Get(1445825171)), 12d);
        control.VertexClick += OnVertexClick;
        control.GraphMouseDown += delegate(object sender, Smrf.NodeXL.Visualization.Wpf.GraphMouseButtonEventArgs e)
        {
            // Any mouse press on the graph drops the grid's filters so all rows of the bound set
            // show again; with nothing bound there is nothing to clear.
            if (recordsGrid.DataSource != null)
            {
                recordsGrid.FilterDescriptors.Clear();
            }
        };
        return control;
    }

    private void OnImportRequested(object sender, FolderChangedEventArgs e)
    {
        // Analysis runs only after a successful load, because OnAnalyzeClick reads
        // AppState.Current.
        if (LoadFolder(e.Folder))
        {
            analyzeButton.PerformClick();
        }
    }

    private bool LoadFolder(string path)
    {
        ParsedName parsed;
        // A path that does not parse returns false, and the current state is left untouched.
        if (!ParsedName.TryParse(path, out parsed, true))
        {
            return false;
        }
        List<WorkbookSource> sources = new List<WorkbookSource>(parsed.FileNames.Count);
        for (int index = 0; index < parsed.FileNames.Count; index++)
        {
            // The full path is the folder, a separator string from resources and the file name.
            string filePath = parsed.Folder + ResourceStrings.Get(1445825183) + parsed.FileNames[index];
            // A file is kept only if its info reads, its kind is Detail or Summary, and it opens.
            // For example, with three files where one is of another kind, two sources remain.
            if (WorkbookSource.TryGetInfo(filePath, out TableInfo info) && (info.Kind == TableKind.Detail || info.Kind == TableKind.Summary) && WorkbookSource.TryOpen(filePath, out WorkbookSource source, LoadOptions.Records, false, ResourceStrings.Get(1445845991)))
            {
                sources.Add(source);
            }
        }
        if (sources.Count == 0)
        {
            // When no file qualifies, a warning is shown and the previously loaded state stays as
            // it was.
            MessageService.ShowWarning(ResourceStrings.Get(1445825159));
            return false;
        }
        // The new state replaces any previous one, and the options dialog is reset for the new
        // sources.
        AppState.Current = new FilterState(sources);
        AppState.OptionsForm.Reset();
        SetLoadedState(true);
        folderLabel.Text = parsed.Folder;
        fileCountLabel.Text = sources.Count.ToString();
        MessageService.ShowInfo(ResourceStrings.Get(1445825109));
        return true;
    }

    private void SetLoadedState(bool loaded)
    {
        // Open and close are kept mutually exclusive; the analysis group and the folder button
        // follow the loaded flag.
        openButton.Enabled = !loaded;
        closeButton.Enabled = loaded;
        analysisGroup.Enabled = loaded;
        openFolderButton.Enabled = loaded;
    }

    private void OnVertexClick(object sender, Smrf.NodeXL.Core.VertexEventArgs e)
    {
        // Any earlier filter is dropped so that only the clicked vertex restricts the grid.
        recordsGrid.FilterDescriptors.Clear();
        CompositeFilterDescriptor filter = new CompositeFilterDescriptor
        {
            LogicalOperator = FilterLogicalOperator.Or
        };
        // The OR of two equality tests keeps rows whose first or second filtered column equals the
        // vertex name. Clicking vertex A shows rows with A on either side. The composite
        // descriptor is attached to the first column only.
        filter.FilterDescriptors.Add(ResourceStrings.Get(1445844700), FilterOperator.IsEqualTo, e.Vertex.Name);
        filter.FilterDescriptors.Add(ResourceStrings.Get(1445844686), FilterOperator.IsEqualTo, e.Vertex.Name);
        recordsGrid.Columns[ResourceStrings.Get(1445844700)].FilterDescriptor = filter;
    }

    private void OnCloseClick(object sender, global::System.EventArgs e)
    {
        // Asks before unloading; only OK proceeds.
        if (global::System.Windows.Forms.MessageBox.Show(ResourceStrings.Get(1445825077), ResourceStrings.Get(1445825408), global::System.Windows.Forms.MessageBoxButtons.OKCancel, global::System.Windows.Forms.MessageBoxIcon.Exclamation, global::System.Windows.Forms.MessageBoxDefaultButton.Button1) == global::System.Windows.Forms.DialogResult.OK)
        {
            CloseFolder();
        }
    }

    private void CloseFolder()
    {
        // Returns the UI to its unloaded state: buttons, labels, tree and search text are reset,
        // and the shared state is dropped.
        SetLoadedState(false);
        exportGroup.Enabled = false;
        searchGroupBox.Enabled = false;
        folderLabel.Text = string.Empty;
        fileCountLabel.Text = string.Empty;
        rowCountLabel.Text = string.Empty;
        ClearTree();
        ClearSearch();
        AppState.Current = null;
    }

    private void ClearTree()
    {
        // Clearing the selection first raises OnSelectedNodeChanging with a null node, which hides
        // the old row set and unbinds the grid before its node is removed.
        treeView.SelectedNode = null;
        treeView.BeginUpdate();
        treeView.Nodes.Clear();
        treeView.EndUpdate();
    }

    private void ClearSearch()
    {
        searchTextBox.Text = string.Empty;
    }

    private void OnSettingsClick(object sender, global::System.EventArgs e)
    {
        // The dialog is disposed even if ShowDialog throws.
        SettingsForm form = new SettingsForm();
        try
        {
            form.ShowDialog();
        }
        finally
        {
            ((global::System.IDisposable)form).Dispose();
        }
    }

    private void OnSelectedNodeChanging(object sender, RadTreeViewCancelEventArgs e)
    {
        RadTreeNode newNode = e.Node;
        // Nodes without a Tag are grouping nodes (root, category or source headers) and cannot be
        // selected; the change is cancelled.
        if (newNode != null && newNode.Tag == null)
        {
            e.Cancel = true;
            return;
        }
        // The previous node's rows are hidden before the new ones are shown. A null new node
        // (selection cleared) only hides.
        RadTreeNode oldNode = treeView.SelectedNode;
        if (oldNode != null)
        {
            HideRows((VertexRowSet)oldNode.Tag);
        }
        if (newNode != null)
        {
            ShowRows((VertexRowSet)newNode.Tag);
        }
    }

    private void OnNodeCheckedChanged(object sender, TreeNodeCheckedEventArgs e)
    {
        // Only tagged nodes count, so checking a grouping node in tri-state mode enables export
        // only through its tagged children.
        exportCheckedButton.Enabled = treeView.CheckedNodes.Any(node => node.Tag != null);
    }

    private void ShowRows(VertexRowSet rowSet)
    {
        // The row set is shown before its table is bound.
        rowSet.Show();
        recordsGrid.FilterDescriptors.Clear();
        recordsGrid.BeginUpdate();
        // BeginUpdate/EndUpdate batch the rebind; columns are formatted and fitted only after
        // binding, when they exist.
        recordsGrid.DataSource = rowSet.GetTable();
        recordsGrid.EndUpdate();
        GridHelper.FormatColumns(recordsGrid);
        recordsGrid.BestFitColumns(BestFitColumnMode.DisplayedCells);
        // Graph export and layout choice are possible only while a row set is bound; HideRows
        // turns them off again.
        exportGraphButton.Enabled = true;
        layoutGroup.Enabled = true;
        // Both placeholders get the same count because all filters were just cleared.
        rowCountLabel.Text = string.Format(ResourceStrings.Get(1445853390), (object)recordsGrid.RowCount, (object)recordsGrid.RowCount);
    }

    private void HideRows(VertexRowSet rowSet)
    {
        // Undoes ShowRows: unbinds the grid, disables graph export and layout, and blanks the row
        // count.
        rowSet.Hide();
        recordsGrid.DataSource = null;
        exportGraphButton.Enabled = false;
        layoutGroup.Enabled = false;
        rowCountLabel.Text = string.Empty;
    }

    private void OnGridFilterChanged(object sender, GridViewCollectionChangedEventArgs e)
    {
        // Shows visible rows after filtering against the total, for example 40 and 120 after a
        // vertex click on a 120-row set.
        rowCountLabel.Text = string.Format(ResourceStrings.Get(1445853390), (object)recordsGrid.ChildRows.Count, (object)recordsGrid.RowCount);
    }

    private void OnAnalyzeClick(object sender, global::System.EventArgs e)
    {
        // A cancelled dialog leaves the tables, graph and tree from the previous analysis
        // unchanged.
        if (AppState.OptionsForm.ShowDialog() != global::System.Windows.Forms.DialogResult.OK)
        {
            return;
        }
        ImportOptions options = (ImportOptions)AppState.OptionsForm.Tag;
        // A date bound is passed only when it differs from the loaded state's bound; an unchanged
        // bound is passed as null.
        bool startChanged = options.StartDate != AppState.Current.StartDate;
        bool endChanged = options.EndDate != AppState.Current.EndDate;
        List<FilterBase> filters = new List<FilterBase>(2)
        {
            new DateRangeFilter(startChanged ? ((DateTime?)options.StartDate) : null, endChanged ? ((DateTime?)options.EndDate) : null)
        };
        filters.Add(new ComparisonFilter(ResourceStrings.Get(1445849463), options.MinimumValue.ToString(), options.MaximumValue.ToString(), false));
        string whereClause = FilterFormatter.Format(filters);
        // The extra condition is joined to a non-empty clause with a resource separator, or it
        // becomes the whole clause.
        if (options.IncludeExtraCondition)
        {
            string extraCondition = ResourceStrings.Get(1445825067);
            whereClause = ((!(whereClause != string.Empty)) ? extraCondition : (whereClause + ResourceStrings.Get(1445825034) + extraCondition));
        }
        // With an empty clause the base select runs alone; otherwise a resource keyword and the
        // clause are appended.
        string query = ((!(whereClause == string.Empty)) ? (SqlText.SelectRecords + ResourceStrings.Get(1445826038) + whereClause) : SqlText.SelectRecords);
        List<WorkbookSource> sources = AppState.Current.Sources;
        // Exclusion applies only when both the dialog option and the global setting are on.
        bool skipExcluded = options.UseExclusionList && ImportSettings.ExclusionEnabled;
        for (int sourceIndex = 0; sourceIndex < sources.Count; sourceIndex++)
        {
            WorkbookSource source = sources[sourceIndex];
            // Each source gets a fresh table, so results of an earlier analysis are replaced. The
            // graph and tree below read source.Table.
            DataTable table = VertexRowSet.CreateTable();
            source.Table = table;
            using (System.Data.SQLite.SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(AppEnvironment.GetConnectionString(source.FilePath)))
            {
                connection.Open();
                using (System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(query, connection))
                {
                    using (System.Data.SQLite.SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Reader column 1 is the target number that is checked against the
                            // exclusion list; an excluded target drops the whole row.
                            string target = reader.GetString(1);
                            if (!skipExcluded || !ImportSettings.ExcludedNumbers.Contains(target))
                            {
                                // Table layout is the source name at index 0, then reader columns
                                // 0 to 12 in order. Table columns 1 and 2 therefore hold the two
                                // numbers used as edge ends.
                                object[] values = new object[14];
                                values[0] = source.Name;
                                values[1] = reader.GetString(0);
                                values[2] = target;
                                values[3] = reader.GetDateTime(2);
                                values[4] = reader.GetDateTime(3);
                                values[5] = reader.GetInt32(4);
                                values[6] = reader.GetString(5);
                                values[7] = reader.GetString(6);
                                values[8] = reader.GetString(7);
                                values[9] = reader.GetString(8);
                                values[10] = reader.GetString(9);
                                values[11] = reader.GetString(10);
                                values[12] = reader.GetValue(11);
                                values[13] = reader.GetValue(12);
                                table.Rows.Add(values);
                            }
                        }
                    }
                }
            }
        }
        // The graph and lookup are rebuilt from scratch on every analysis.
        vertexLookup = new Dictionary<string, Smrf.NodeXL.Core.IVertex>(StringComparer.Ordinal);
        Smrf.NodeXL.Core.Graph graph = new Smrf.NodeXL.Core.Graph(Smrf.NodeXL.Core.GraphDirectedness.Undirected);
        Smrf.NodeXL.Core.IEdgeCollection edges = graph.Edges;
        vertices = graph.Vertices;
        string[] sourceNames = new string[sources.Count];
        // The static list is cleared so vertices of a previous graph do not remain in it.
        VertexRowSet.TaggedVertices.Clear();
        for (int sourceIndex = 0; sourceIndex < sources.Count; sourceIndex++)
        {
            WorkbookSource source = sources[sourceIndex];
            sourceNames[sourceIndex] = source.Name;
            // Set before any AddVertex call for this source's rows.
            attributes = source.Attributes;
            DataTable table = source.Table;
            DataColumn sourceColumn = table.Columns[1];
            DataColumn targetColumn = table.Columns[2];

            for (int rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++)
            {
                DataRow row = table.Rows[rowIndex];
                string sourceNumber = (string)row[sourceColumn];
                string targetNumber = (string)row[targetColumn];
                // Rows whose two numbers are equal add no vertex or edge.
                if (!(sourceNumber == targetNumber))
                {
                    if (!vertexLookup.TryGetValue(sourceNumber, out Smrf.NodeXL.Core.IVertex sourceVertex))
                    {
                        sourceVertex = AddVertex(sourceNumber);
                    }
                    // Only the column-1 vertex is marked. IsShared becomes true the first time a
                    // vertex appears there, and SourceIndexes collects every source in which it
                    // does. For example, a vertex in column 1 of sources 0 and 2 gets {0, 2}. It
                    // is added to TaggedVertices only once.
                    VertexTag tag = (VertexTag)sourceVertex.Tag;
                    if (!tag.IsShared)
                    {
                        tag.IsShared = true;
                        tag.SourceIndexes = new HashSet<int>();
                        VertexRowSet.TaggedVertices.Add(sourceVertex);
                    }
                    tag.SourceIndexes.Add(sourceIndex);
                    if (!vertexLookup.TryGetValue(targetNumber, out Smrf.NodeXL.Core.IVertex targetVertex))
                    {
                        targetVertex = AddVertex(targetNumber);
                    }
                    // One edge is added per row, with the DataRow as its Tag, so repeated pairs
                    // produce parallel edges. New edges and vertices start with Filtered
                    // visibility.
                    Smrf.NodeXL.Core.IEdge edge = edges.Add(sourceVertex, targetVertex);
                    edge.Tag = row;
                    edge.SetValue(Smrf.NodeXL.Core.ReservedMetadataKeys.Visibility, Smrf.NodeXL.Core.VisibilityKeyValue.Filtered);
                }
            }
        }

        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        foreach (Smrf.NodeXL.Core.IVertex vertex in vertices)
        {
            VertexTag tag = (VertexTag)vertex.Tag;
            // A vertex without a label falls back to a resource string.
            string label = tag.Attributes.Label != string.Empty ? tag.Attributes.Label : ResourceStrings.Get(1445845789);
            if (tag.IsShared)
            {
                // A marked vertex's tooltip is its label followed by each source name, one per
                // line.
                builder.AppendLine(label);
                foreach (int index in tag.SourceIndexes)
                {
                    builder.AppendLine(sourceNames[index]);
                }
                // The set is released once used. Cutting 2 characters removes the final line break
                // added by the last AppendLine; for label L with sources a and b this yields L, a
                // and b on three lines.
                tag.SourceIndexes = null;
                builder.Length -= 2;
                vertex.SetValue(Smrf.NodeXL.Core.ReservedMetadataKeys.PerVertexToolTip, builder.ToString());
                // Marked vertices are colored red; the builder is cleared for the next vertex.
                vertex.SetValue(Smrf.NodeXL.Core.ReservedMetadataKeys.PerColor, System.Drawing.Color.Red);
                builder.Clear();
            }
            else
            {
                vertex.SetValue(Smrf.NodeXL.Core.ReservedMetadataKeys.PerVertexToolTip, label);
            }
        }

        // Tree and search are reset only after the new graph is assigned.
        graphControl.Graph = graph;
        ClearTree();
        ClearSearch();
        RadTreeNode sharedNode = treeView.Nodes.Add(ResourceStrings.Get(1445826016));
        RadTreeNode commonNode = treeView.Nodes.Add(ResourceStrings.Get(1445825987));
        // For each source, the numbers this analysis places in the shared or common tree nodes.
        List<string>[] commonNumbers = new List<string>[sources.Count];
        for (int sourceIndex = 0; sourceIndex < sources.Count; sourceIndex++)
        {
            commonNumbers[sourceIndex] = new List<string>();
        }

        // For each source, the distinct union of the column-1 and column-2 numbers from
        // RowHelper.GetCallRows is paired with that source's index. Grouping by number then counts
        // sources, since the union removes repeats within a source. Only counts above 1 are kept,
        // most frequent first. For example, a number in sources 0, 1 and 3 has count 3 and comes
        // before numbers with count 2.
        IEnumerable<IGrouping<string, int>> numberGroups = sources
            .SelectMany((WorkbookSource source, int sourceIndex) => RowHelper.GetCallRows(source.Table).Select(row => (string)row[1])
                .Union(RowHelper.GetCallRows(source.Table).Select(row => (string)row[2]), StringComparer.Ordinal)
                .Select(number => new KeyedValue<string, int>(number, sourceIndex)))
            .GroupBy(pair => pair.GetKey(), pair => pair.GetValue(), StringComparer.Ordinal)
            .Select(group => new GroupCount<IGrouping<string, int>, int>(group, group.Count()))
            .Where(item => item.GetCount() > 1)
            .OrderByDescending(item => item.GetCount())
            .Select(item => item.GetItem());

        foreach (IGrouping<string, int> group in numberGroups)
        {
            string number = group.Key;
            // Attributes are looked up in the first source of the group. Numbers without a record,
            // or whose kind is neither Mobile nor Landline, are skipped.
            if (!sources[group.First()].Attributes.TryGetValue(number, out AttributeRecord record))
            {
                continue;
            }
            if (record.Kind != RecordKind.Mobile && record.Kind != RecordKind.Landline)
            {
                continue;
            }
            Smrf.NodeXL.Core.IVertex vertex = vertexLookup[number];
            // Vertices marked as column-1 numbers go under the shared node, the rest under the
            // common node; each label is formatted from the number and the row set's row count.
            VertexRowSet rowSet = new VertexRowSet(vertex, true, true);
            if (((VertexTag)vertex.Tag).IsShared)
            {
                sharedNode.Nodes.Add(string.Format(ResourceStrings.Get(1445825954), number, rowSet.RowCount())).Tag = rowSet;
            }
            else
            {
                commonNode.Nodes.Add(string.Format(ResourceStrings.Get(1445825954), number, rowSet.RowCount())).Tag = rowSet;
            }
            // Recorded for every source in the group, so the per-source tree below files the
            // number as in common.
            foreach (int sourceIndex in group)
            {
                commonNumbers[sourceIndex].Add(number);
            }
        }
        // The child count is appended to each caption.
        sharedNode.Text += string.Format(ResourceStrings.Get(1445825938), sharedNode.Nodes.Count);
        commonNode.Text += string.Format(ResourceStrings.Get(1445825938), commonNode.Nodes.Count);
        // Each source gets a node with an in-common and an own child list. Entries come from the
        // source's column-2 numbers grouped and ordered by row count; for example, 5 rows to N and
        // 2 to M list N first. The same attribute-kind filter applies.
        for (int sourceIndex = 0; sourceIndex < sources.Count; sourceIndex++)
        {
            WorkbookSource source = sources[sourceIndex];
            RadTreeNode sourceNode = treeView.Nodes.Add(source.Name);
            RadTreeNode inCommonNode = sourceNode.Nodes.Add(ResourceStrings.Get(1445825951));
            RadTreeNode ownNode = sourceNode.Nodes.Add(ResourceStrings.Get(1445825904));
            IOrderedEnumerable<IGrouping<string, DataRow>> targetGroups = RowHelper.GetCallRows(source.Table)
                .GroupBy(row => (string)row[2], StringComparer.Ordinal)
                .OrderByDescending(targetGroup => targetGroup.Count());
            foreach (IGrouping<string, DataRow> targetGroup in targetGroups)
            {
                string number = targetGroup.Key;
                if (!source.Attributes.TryGetValue(number, out AttributeRecord record))
                {
                    continue;
                }
                if (record.Kind != RecordKind.Mobile && record.Kind != RecordKind.Landline)
                {
                    continue;
                }
                RadTreeNode numberNode = new RadTreeNode(number);
                VertexRowSet rowSet;
                // Numbers collected for this source above go under in-common, others under own;
                // the two cases build the row set with a different third argument.
                if (commonNumbers[sourceIndex].Contains(number))
                {
                    rowSet = new VertexRowSet(vertexLookup[number], false, true);
                    inCommonNode.Nodes.Add(numberNode);
                }
                else
                {
                    rowSet = new VertexRowSet(vertexLookup[number], false, false);
                    ownNode.Nodes.Add(numberNode);
                }
                numberNode.Tag = rowSet;
                numberNode.Text += string.Format(ResourceStrings.Get(1445825938), rowSet.RowCount());
            }
            inCommonNode.Text += string.Format(ResourceStrings.Get(1445825938), inCommonNode.Nodes.Count);
            ownNode.Text += string.Format(ResourceStrings.Get(1445825938), ownNode.Nodes.Count);
        }
        // Export and search open up only once a tree exists; graph export still waits for a
        // selected node.
        exportGroup.Enabled = true;
        searchGroupBox.Enabled = true;
        int total = sharedNode.Nodes.Count + commonNode.Nodes.Count;
        if (total != 0)
        {
            // The second placeholder gets a resource suffix unless exactly one number was found.
            MessageService.ShowInfo(string.Format(ResourceStrings.Get(1445825892), total, (total == 1) ? string.Empty : ResourceStrings.Get(1445825866)));
            return;
        }
        // A warning is shown when no number qualified for the shared or common nodes.
        MessageService.ShowWarning(ResourceStrings.Get(1445825842));
    }

    /// <summary>
    /// Creates a vertex whose tag holds the current source's attribute record, or the shared empty
    /// record when the name is unknown. The vertex is labeled with its name, starts as Filtered,
    /// and is registered in both the graph and vertexLookup. Callers check vertexLookup first,
    /// because Dictionary.Add throws on a duplicate name.
    /// </summary>
    private Smrf.NodeXL.Core.IVertex AddVertex(string name)
    {
        Smrf.NodeXL.Core.Vertex created = new Smrf.NodeXL.Core.Vertex();
        created.Name = name;
        created.Tag = new VertexTag((attributes.TryGetValue(name, out AttributeRecord record)) ? record : EmptyAttributes.Instance);
        Smrf.NodeXL.Core.IVertex vertex = created;
        vertex.SetValue(Smrf.NodeXL.Core.ReservedMetadataKeys.PerVertexLabel, name);
        vertex.SetValue(Smrf.NodeXL.Core.ReservedMetadataKeys.Visibility, Smrf.NodeXL.Core.VisibilityKeyValue.Filtered);
        vertices.Add(vertex);
        vertexLookup.Add(name, vertex);
        return vertex;
    }

    private void OnExportGraphClick(object sender, global::System.EventArgs e)
    {
        // The graph is rendered at its current on-screen size and saved as a PNG into memory,
        // which then becomes a picture in a new worksheet.
        System.Drawing.Bitmap bitmap = graphControl.CopyGraphToBitmap((int)graphControl.ActualWidth, (int)graphControl.ActualHeight);
        global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
        bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
        GemBox.Spreadsheet.ExcelFile workbook = new GemBox.Spreadsheet.ExcelFile();
        workbook.Worksheets.Add(ResourceStrings.Get(1445825837)).Pictures.Add(stream, GemBox.Spreadsheet.ExcelPictureFormat.Png, ResourceStrings.Get(1445825817), bitmap.Width, bitmap.Height, GemBox.Spreadsheet.LengthUnit.Pixel);
        // Uses the selected node's row set. The button is enabled only in ShowRows, which runs for
        // a tagged selected node, and the file is named after the table inside the loaded folder.
        DataTable table = ((VertexRowSet)treeView.SelectedNode.Tag).GetTable();
        string path = global::System.IO.Path.Combine(folderLabel.Text, table.TableName);
        ExcelExporter.Export(new DataTable[]
        {
            table
        }, ExportFormat.Xlsx, path, true, true, workbook);
    }

    private void OnExportCheckedClick(object sender, global::System.EventArgs e)
    {
        // If no export folder is obtained, nothing is exported.
        if (!PathHelper.TryGetExportFolder(folderLabel.Text, ResourceStrings.Get(1445825798), out string filePath))
        {
            return;
        }
        // Tables of all tagged checked nodes, including nodes hidden by a search filter.
        List<DataTable> tables = treeView.CheckedNodes.Where(node => node.Tag != null).Select(node => ((VertexRowSet)node.Tag).GetTable()).ToList();
        for (int i = 0; i < tables.Count; i++)
        {
            DataTable table = tables[i];
            global::System.Data.DataView view = table.DefaultView;
            // A row filter built around the table's own name is applied to its default view and
            // copied with ToTable. The name is restored because ToTable does not keep it, and the
            // filter is reset so the original view is unchanged.
            view.RowFilter = ResourceStrings.Get(1445825773) + table.TableName + ResourceStrings.Get(1445825729) + table.TableName + ResourceStrings.Get(1445842263);
            tables[i] = view.ToTable();
            tables[i].TableName = table.TableName;
            view.RowFilter = string.Empty;
        }
        ImportBatch settings = new ImportBatch
        {
            Tables = tables,
            Title = ResourceStrings.Get(1445845936),
            Source = filePath,
            Target = ResourceStrings.Get(1445825726)
        };
        // The batch is handed to the export dialog, which is disposed afterwards.
        ExportForm form = new ExportForm(settings, null);
        try
        {
            form.ShowDialog();
        }
        finally
        {
            ((global::System.IDisposable)form).Dispose();
        }
    }

    private void OnSearchClick(object sender, global::System.EventArgs e)
    {
        // Clearing the selection hides the current rows before the tree filter changes which nodes
        // are visible.
        treeView.SelectedNode = null;
        treeView.Filter = searchTextBox.Text;
        treeView.ExpandAll();
        // Only tagged nodes count as hits; grouping nodes are excluded. The message uses the same
        // plural rule as the analysis summary.
        int count = treeView.TreeViewElement.GetNodes().Count(node => node.Tag != null);
        if (count != 0)
        {
            MessageService.ShowInfo(string.Format(ResourceStrings.Get(1445825709), count, (count == 1) ? string.Empty : ResourceStrings.Get(1445825866)));
            return;
        }
        MessageService.ShowWarning(ResourceStrings.Get(1445825672));
    }

    private void OnClearSearchClick(object sender, global::System.EventArgs e)
    {
        // Blanking the text also disables the search buttons through the TextChanged handler.
        searchTextBox.Text = string.Empty;
        treeView.SelectedNode = null;
        treeView.Filter = string.Empty;
        treeView.CollapseAll();
    }

    private void OnLayoutChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
    {
        // Position -1 means no item is selected. A change during a running layout is ignored, and
        // the selected layout is not applied then.
        if (e.Position != -1 && !graphControl.IsLayingOutGraph)
        {
            graphControl.Layout = (Smrf.NodeXL.Layouts.ILayout)layoutDropDown.SelectedValue;
            graphControl.DrawGraph(true);
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Releases designer components before the base form cleans up.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the ribbon, search box, status strip and nested split panes, and wires their events.
    /// Controls that need loaded data start disabled, matching SetLoadedState(false). The search
    /// text box enables its two buttons whenever it has text. The status-strip folder button opens
    /// folderLabel's path. The form's Load and FormClosing are hooked here too, so OnFormLoad runs
    /// after all controls exist.
    /// </summary>
    private void InitializeComponent()
    {
        global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(GraphExplorerForm));
        ribbonBar = new RadRibbonBar();
        homeTab = new RibbonTab();
        fileGroup = new RadRibbonBarGroup();
        openButton = new RadSplitButtonElement();
        closeButton = new RadButtonElement();
        analysisGroup = new RadRibbonBarGroup();
        analyzeButton = new RadButtonElement();
        exportGroup = new RadRibbonBarGroup();
        exportGraphButton = new RadButtonElement();
        exportCheckedButton = new RadButtonElement();
        layoutGroup = new RadRibbonBarGroup();
        layoutDropDown = new RadDropDownListElement();
        settingsGroup = new RadRibbonBarGroup();
        settingsButton = new RadButtonElement();
        searchGroupBox = new RadGroupBox();
        clearSearchButton = new RadButton();
        searchLabel = new RadLabel();
        searchButton = new RadButton();
        searchTextBox = new RadTextBox();
        statusStrip = new RadStatusStrip();
        openFolderButton = new RadButtonElement();
        folderLabel = new RadLabelElement();
        statusSeparator1 = new CommandBarSeparator();
        fileCountCaptionLabel = new RadLabelElement();
        fileCountLabel = new RadLabelElement();
        statusSeparator2 = new CommandBarSeparator();
        rowCountCaptionLabel = new RadLabelElement();
        rowCountLabel = new RadLabelElement();
        mainPanel = new global::System.Windows.Forms.Panel();
        mainSplitContainer = new RadSplitContainer();
        topSplitPanel = new SplitPanel();
        topSplitContainer = new RadSplitContainer();
        treeSplitPanel = new SplitPanel();
        treeView = new RadTreeView();
        graphSplitPanel = new SplitPanel();
        graphHost = new global::System.Windows.Forms.Integration.ElementHost();
        gridSplitPanel = new SplitPanel();
        recordsGrid = new RadGridView();

        ((global::System.ComponentModel.ISupportInitialize)ribbonBar).BeginInit();
        ribbonBar.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)layoutDropDown).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)searchGroupBox).BeginInit();
        searchGroupBox.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)clearSearchButton).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)searchLabel).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)searchButton).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)searchTextBox).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)statusStrip).BeginInit();
        mainPanel.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)mainSplitContainer).BeginInit();
        mainSplitContainer.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)topSplitPanel).BeginInit();
        topSplitPanel.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)topSplitContainer).BeginInit();
        topSplitContainer.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)treeSplitPanel).BeginInit();
        treeSplitPanel.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)treeView).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)graphSplitPanel).BeginInit();
        graphSplitPanel.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)gridSplitPanel).BeginInit();
        gridSplitPanel.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)recordsGrid).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)recordsGrid.MasterTemplate).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)this).BeginInit();
        SuspendLayout();

        ribbonBar.CommandTabs.AddRange(new RadItem[]
        {
            homeTab
        });
        ribbonBar.Controls.Add(searchGroupBox);
        ribbonBar.Location = new global::System.Drawing.Point(0, 0);
        ribbonBar.Name = ResourceStrings.Get(1445825632);
        ribbonBar.RootElement.AutoSizeMode = RadAutoSizeMode.FitToAvailableSize;
        ribbonBar.Size = new global::System.Drawing.Size(1016, 169);
        ribbonBar.StartButtonImage = null;
        ribbonBar.TabIndex = 0;
        ribbonBar.Text = ResourceStrings.Get(1445825408);

        homeTab.IsSelected = true;
        homeTab.Items.AddRange(new RadItem[]
        {
            fileGroup,
            analysisGroup,
            exportGroup,
            layoutGroup,
            settingsGroup
        });
        homeTab.Name = ResourceStrings.Get(1445825620);
        homeTab.Text = ResourceStrings.Get(1445825608);
        homeTab.UseMnemonic = false;

        fileGroup.Items.AddRange(new RadItem[]
        {
            openButton,
            closeButton
        });
        fileGroup.Name = ResourceStrings.Get(1445825591);
        fileGroup.Text = ResourceStrings.Get(1445825555);

        openButton.ArrowButtonMinSize = new global::System.Drawing.Size(12, 12);
        openButton.DefaultItem = null;
        openButton.DropDownDirection = RadDirection.Down;
        openButton.ExpandArrowButton = false;
        openButton.Image = (global::System.Drawing.Image)resources.GetObject(ResourceStrings.Get(1445825566));
        openButton.ImageAlignment = global::System.Drawing.ContentAlignment.TopCenter;
        openButton.Name = ResourceStrings.Get(1445826550);
        openButton.Text = ResourceStrings.Get(1445826532);
        openButton.TextAlignment = global::System.Drawing.ContentAlignment.BottomCenter;
        openButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
        openButton.ToolTipText = ResourceStrings.Get(1445826515);

        closeButton.Enabled = false;
        closeButton.Image = (global::System.Drawing.Image)resources.GetObject(ResourceStrings.Get(1445826499));
        closeButton.ImageAlignment = global::System.Drawing.ContentAlignment.TopCenter;
        closeButton.Name = ResourceStrings.Get(1445826488);
        closeButton.Text = ResourceStrings.Get(1445826479);
        closeButton.TextAlignment = global::System.Drawing.ContentAlignment.BottomCenter;
        closeButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
        closeButton.ToolTipText = ResourceStrings.Get(1445826459);
        closeButton.Click += OnCloseClick;

        analysisGroup.Enabled = false;
        analysisGroup.Items.AddRange(new RadItem[]
        {
            analyzeButton
        });
        analysisGroup.Name = ResourceStrings.Get(1445826440);
        analysisGroup.Text = ResourceStrings.Get(1445826411);

        analyzeButton.Image = (global::System.Drawing.Image)resources.GetObject(ResourceStrings.Get(1445826395));
        analyzeButton.ImageAlignment = global::System.Drawing.ContentAlignment.TopCenter;
        analyzeButton.Name = ResourceStrings.Get(1445826354);
        analyzeButton.Text = ResourceStrings.Get(1445844860);
        analyzeButton.TextAlignment = global::System.Drawing.ContentAlignment.BottomCenter;
        analyzeButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
        analyzeButton.Click += OnAnalyzeClick;

        exportGroup.Enabled = false;
        exportGroup.Items.AddRange(new RadItem[]
        {
            exportGraphButton,
            exportCheckedButton
        });
        exportGroup.Name = ResourceStrings.Get(1445826339);
        exportGroup.Text = ResourceStrings.Get(1445826306);

        exportGraphButton.Enabled = false;
        exportGraphButton.Image = (global::System.Drawing.Image)resources.GetObject(ResourceStrings.Get(1445826289));
        exportGraphButton.ImageAlignment = global::System.Drawing.ContentAlignment.TopCenter;
        exportGraphButton.Name = ResourceStrings.Get(1445826263);
        exportGraphButton.Text = ResourceStrings.Get(1445826227);
        exportGraphButton.TextAlignment = global::System.Drawing.ContentAlignment.BottomCenter;
        exportGraphButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
        exportGraphButton.Click += OnExportGraphClick;

        exportCheckedButton.Enabled = false;
        exportCheckedButton.Image = (global::System.Drawing.Image)resources.GetObject(ResourceStrings.Get(1445826213));
        exportCheckedButton.ImageAlignment = global::System.Drawing.ContentAlignment.TopCenter;
        exportCheckedButton.Name = ResourceStrings.Get(1445826184);
        exportCheckedButton.Text = ResourceStrings.Get(1445826149);
        exportCheckedButton.TextAlignment = global::System.Drawing.ContentAlignment.BottomCenter;
        exportCheckedButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
        exportCheckedButton.Click += OnExportCheckedClick;

        layoutGroup.Enabled = false;
        layoutGroup.Items.AddRange(new RadItem[]
        {
            layoutDropDown
        });
        layoutGroup.Name = ResourceStrings.Get(1445826140);
        layoutGroup.Text = ResourceStrings.Get(1445845949);

        layoutDropDown.ArrowButtonMinWidth = 17;
        layoutDropDown.AutoCompleteAppend = null;
        layoutDropDown.AutoCompleteDataSource = null;
        layoutDropDown.AutoCompleteSuggest = null;
        layoutDropDown.DataMember = string.Empty;
        layoutDropDown.DataSource = null;
        layoutDropDown.DefaultValue = null;
        layoutDropDown.DisplayMember = string.Empty;
        layoutDropDown.DropDownAnimationEasing = RadEasingType.InQuad;
        layoutDropDown.DropDownAnimationEnabled = true;
        layoutDropDown.EditableElementText = string.Empty;
        layoutDropDown.EditorElement = layoutDropDown;
        layoutDropDown.EditorManager = null;
        layoutDropDown.Filter = null;
        layoutDropDown.FilterExpression = string.Empty;
        layoutDropDown.Focusable = true;
        layoutDropDown.FormatString = string.Empty;
        layoutDropDown.FormattingEnabled = true;
        layoutDropDown.MaxDropDownItems = 0;
        layoutDropDown.MaxLength = 32767;
        layoutDropDown.MaxValue = null;
        layoutDropDown.MinSize = new global::System.Drawing.Size(140, 0);
        layoutDropDown.MinValue = null;
        layoutDropDown.Name = ResourceStrings.Get(1445826111);
        layoutDropDown.NullValue = null;
        layoutDropDown.OwnerOffset = 0;
        layoutDropDown.ShowImageInEditorArea = true;
        layoutDropDown.SortStyle = global::Telerik.WinControls.Enumerations.SortStyle.Descending;
        layoutDropDown.StretchVertically = false;
        layoutDropDown.Value = null;
        layoutDropDown.ValueMember = string.Empty;
        layoutDropDown.SelectedIndexChanged += OnLayoutChanged;

        settingsGroup.Items.AddRange(new RadItem[]
        {
            settingsButton
        });
        settingsGroup.Name = ResourceStrings.Get(1445826074);
        settingsGroup.Text = ResourceStrings.Get(1445852658);

        settingsButton.AutoSize = false;
        settingsButton.Bounds = new global::System.Drawing.Rectangle(0, 0, 52, 69);
        settingsButton.DisplayStyle = DisplayStyle.Image;
        settingsButton.Image = (global::System.Drawing.Image)resources.GetObject(ResourceStrings.Get(1445822967));
        settingsButton.ImageAlignment = global::System.Drawing.ContentAlignment.MiddleCenter;
        settingsButton.Name = ResourceStrings.Get(1445822952);
        settingsButton.Text = ResourceStrings.Get(1445852658);
        settingsButton.TextAlignment = global::System.Drawing.ContentAlignment.MiddleCenter;
        settingsButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.Overlay;
        settingsButton.ToolTipText = ResourceStrings.Get(1445822939);
        settingsButton.Click += OnSettingsClick;

        searchGroupBox.AccessibleRole = global::System.Windows.Forms.AccessibleRole.Grouping;
        searchGroupBox.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
        searchGroupBox.BackColor = global::System.Drawing.Color.Transparent;
        searchGroupBox.Controls.Add(clearSearchButton);
        searchGroupBox.Controls.Add(searchLabel);
        searchGroupBox.Controls.Add(searchButton);
        searchGroupBox.Controls.Add(searchTextBox);
        searchGroupBox.Enabled = false;
        searchGroupBox.HeaderText = ResourceStrings.Get(1445822927);
        searchGroupBox.Location = new global::System.Drawing.Point(773, 60);
        searchGroupBox.Name = ResourceStrings.Get(1445822904);
        searchGroupBox.Size = new global::System.Drawing.Size(131, 93);
        searchGroupBox.TabIndex = 6;
        searchGroupBox.Text = ResourceStrings.Get(1445822927);

        clearSearchButton.Enabled = false;
        clearSearchButton.Location = new global::System.Drawing.Point(71, 63);
        clearSearchButton.Name = ResourceStrings.Get(1445822864);
        clearSearchButton.Size = new global::System.Drawing.Size(45, 22);
        clearSearchButton.TabIndex = 4;
        clearSearchButton.Text = ResourceStrings.Get(1445825010);
        clearSearchButton.Click += OnClearSearchClick;

        searchLabel.Location = new global::System.Drawing.Point(15, 17);
        searchLabel.Name = ResourceStrings.Get(1445847795);
        searchLabel.Size = new global::System.Drawing.Size(47, 18);
        searchLabel.TabIndex = 1;
        searchLabel.Text = ResourceStrings.Get(1445845936);

        searchButton.Enabled = false;
        searchButton.Location = new global::System.Drawing.Point(15, 63);
        searchButton.Name = ResourceStrings.Get(1445822853);
        searchButton.Size = new global::System.Drawing.Size(50, 22);
        searchButton.TabIndex = 3;
        searchButton.Text = ResourceStrings.Get(1445822847);
        searchButton.Click += OnSearchClick;

        searchTextBox.Location = new global::System.Drawing.Point(15, 37);
        searchTextBox.Name = ResourceStrings.Get(1445853604);
        searchTextBox.Size = new global::System.Drawing.Size(101, 20);
        searchTextBox.TabIndex = 2;
        searchTextBox.TextChanged += delegate (object sender, global::System.EventArgs e)
        {
            searchButton.Enabled = (clearSearchButton.Enabled = (searchTextBox.TextLength != 0));
        };

        statusStrip.Items.AddRange(new RadItem[]
        {
            openFolderButton,
            folderLabel,
            statusSeparator1,
            fileCountCaptionLabel,
            fileCountLabel,
            statusSeparator2,
            rowCountCaptionLabel,
            rowCountLabel
        });
        statusStrip.Location = new global::System.Drawing.Point(0, 737);
        statusStrip.Name = ResourceStrings.Get(1445822825);
        statusStrip.Size = new global::System.Drawing.Size(1016, 26);
        statusStrip.SizingGrip = false;
        statusStrip.TabIndex = 1;

        openFolderButton.AutoSize = false;
        openFolderButton.Bounds = new global::System.Drawing.Rectangle(0, 0, 40, 18);
        openFolderButton.Enabled = false;
        openFolderButton.Name = ResourceStrings.Get(1445822787);
        statusStrip.SetSpring(openFolderButton, false);
        openFolderButton.Text = ResourceStrings.Get(1445826532);
        openFolderButton.Click += delegate (object sender, global::System.EventArgs e)
        {
            global::System.Diagnostics.Process.Start(folderLabel.Text);
        };

        folderLabel.Name = ResourceStrings.Get(1445822779);
        statusStrip.SetSpring(folderLabel, false);
        folderLabel.Text = string.Empty;
        folderLabel.TextWrap = true;

        statusSeparator1.Name = ResourceStrings.Get(1445822761);
        statusStrip.SetSpring(statusSeparator1, false);
        statusSeparator1.VisibleInOverflowMenu = false;

        fileCountCaptionLabel.Name = ResourceStrings.Get(1445822724);
        statusStrip.SetSpring(fileCountCaptionLabel, false);
        fileCountCaptionLabel.Text = ResourceStrings.Get(1445822719);
        fileCountCaptionLabel.TextWrap = true;

        fileCountLabel.Name = ResourceStrings.Get(1445822679);
        statusStrip.SetSpring(fileCountLabel, false);
        fileCountLabel.Text = string.Empty;
        fileCountLabel.TextWrap = true;

        statusSeparator2.Name = ResourceStrings.Get(1445822657);
        statusStrip.SetSpring(statusSeparator2, false);
        statusSeparator2.VisibleInOverflowMenu = false;

        rowCountCaptionLabel.Name = ResourceStrings.Get(1445822652);
        statusStrip.SetSpring(rowCountCaptionLabel, false);
        rowCountCaptionLabel.Text = ResourceStrings.Get(1445822615);
        rowCountCaptionLabel.TextWrap = true;

        rowCountLabel.Name = ResourceStrings.Get(1445853460);
        statusStrip.SetSpring(rowCountLabel, false);
        rowCountLabel.Text = string.Empty;
        rowCountLabel.TextWrap = true;

        mainPanel.Controls.Add(mainSplitContainer);
        mainPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
        mainPanel.Location = new global::System.Drawing.Point(0, 169);
        mainPanel.Name = ResourceStrings.Get(1445822598);
        mainPanel.Size = new global::System.Drawing.Size(1016, 568);
        mainPanel.TabIndex = 2;

        mainSplitContainer.Controls.Add(topSplitPanel);
        mainSplitContainer.Controls.Add(gridSplitPanel);
        mainSplitContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
        mainSplitContainer.Location = new global::System.Drawing.Point(0, 0);
        mainSplitContainer.Name = ResourceStrings.Get(1445847907);
        mainSplitContainer.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
        mainSplitContainer.RootElement.MinSize = new global::System.Drawing.Size(0, 0);
        mainSplitContainer.Size = new global::System.Drawing.Size(1016, 568);
        mainSplitContainer.TabIndex = 0;
        mainSplitContainer.TabStop = false;

        topSplitPanel.Controls.Add(topSplitContainer);
        topSplitPanel.Location = new global::System.Drawing.Point(0, 0);
        topSplitPanel.Name = ResourceStrings.Get(1445847896);
        topSplitPanel.RootElement.MinSize = new global::System.Drawing.Size(0, 0);
        topSplitPanel.Size = new global::System.Drawing.Size(1016, 477);
        topSplitPanel.SizeInfo.AutoSizeScale = new global::System.Drawing.SizeF(0f, 0.3461539f);
        topSplitPanel.SizeInfo.SplitterCorrection = new global::System.Drawing.Size(0, 203);
        topSplitPanel.TabIndex = 0;
        topSplitPanel.TabStop = false;
        topSplitPanel.Text = ResourceStrings.Get(1445847896);

        topSplitContainer.Controls.Add(treeSplitPanel);
        topSplitContainer.Controls.Add(graphSplitPanel);
        topSplitContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
        topSplitContainer.Location = new global::System.Drawing.Point(0, 0);
        topSplitContainer.Name = ResourceStrings.Get(1445822579);
        topSplitContainer.RootElement.MinSize = new global::System.Drawing.Size(0, 0);
        topSplitContainer.Size = new global::System.Drawing.Size(1016, 477);
        topSplitContainer.TabIndex = 0;
        topSplitContainer.TabStop = false;

        treeSplitPanel.Controls.Add(treeView);
        treeSplitPanel.Location = new global::System.Drawing.Point(0, 0);
        treeSplitPanel.Name = ResourceStrings.Get(1445822568);
        treeSplitPanel.RootElement.MinSize = new global::System.Drawing.Size(0, 0);
        treeSplitPanel.Size = new global::System.Drawing.Size(192, 477);
        treeSplitPanel.SizeInfo.AutoSizeScale = new global::System.Drawing.SizeF(-0.3102767f, 0f);
        treeSplitPanel.SizeInfo.SplitterCorrection = new global::System.Drawing.Size(-314, 0);
        treeSplitPanel.TabIndex = 0;
        treeSplitPanel.TabStop = false;
        treeSplitPanel.Text = ResourceStrings.Get(1445822568);

        treeView.CheckBoxes = true;
        treeView.Dock = global::System.Windows.Forms.DockStyle.Fill;
        treeView.LineStyle = TreeLineStyle.Solid;
        treeView.Location = new global::System.Drawing.Point(0, 0);
        treeView.Name = ResourceStrings.Get(1445822558);
        treeView.ShowLines = true;
        treeView.Size = new global::System.Drawing.Size(192, 477);
        treeView.SpacingBetweenNodes = -1;
        treeView.TabIndex = 0;
        treeView.TriStateMode = true;
        treeView.SelectedNodeChanging += OnSelectedNodeChanging;
        treeView.NodeCheckedChanged += OnNodeCheckedChanged;

        graphSplitPanel.Controls.Add(graphHost);
        graphSplitPanel.Location = new global::System.Drawing.Point(196, 0);
        graphSplitPanel.Name = ResourceStrings.Get(1445822540);
        graphSplitPanel.RootElement.MinSize = new global::System.Drawing.Size(0, 0);
        graphSplitPanel.Size = new global::System.Drawing.Size(820, 477);
        graphSplitPanel.SizeInfo.AutoSizeScale = new global::System.Drawing.SizeF(0.3102767f, 0f);
        graphSplitPanel.SizeInfo.SplitterCorrection = new global::System.Drawing.Size(314, 0);
        graphSplitPanel.TabIndex = 1;
        graphSplitPanel.TabStop = false;
        graphSplitPanel.Text = ResourceStrings.Get(1445822540);

        graphHost.Dock = global::System.Windows.Forms.DockStyle.Fill;
        graphHost.Location = new global::System.Drawing.Point(0, 0);
        graphHost.Name = ResourceStrings.Get(1445822498);
        graphHost.Size = new global::System.Drawing.Size(820, 477);
        graphHost.TabIndex = 0;
        graphHost.Text = ResourceStrings.Get(1445822480);
        graphHost.Child = null;

        gridSplitPanel.Controls.Add(recordsGrid);
        gridSplitPanel.Location = new global::System.Drawing.Point(0, 481);
        gridSplitPanel.Name = ResourceStrings.Get(1445847869);
        gridSplitPanel.RootElement.MinSize = new global::System.Drawing.Size(0, 0);
        gridSplitPanel.Size = new global::System.Drawing.Size(1016, 87);
        gridSplitPanel.SizeInfo.AutoSizeScale = new global::System.Drawing.SizeF(0f, -0.3461539f);
        gridSplitPanel.SizeInfo.SplitterCorrection = new global::System.Drawing.Size(0, -203);
        gridSplitPanel.TabIndex = 1;
        gridSplitPanel.TabStop = false;
        gridSplitPanel.Text = ResourceStrings.Get(1445847869);

        recordsGrid.Dock = global::System.Windows.Forms.DockStyle.Fill;
        recordsGrid.Location = new global::System.Drawing.Point(0, 0);
        recordsGrid.Name = ResourceStrings.Get(1445853481);
        recordsGrid.Size = new global::System.Drawing.Size(1016, 87);
        recordsGrid.TabIndex = 0;
        recordsGrid.FilterChanged += OnGridFilterChanged;

        AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new global::System.Drawing.Size(1016, 763);
        Controls.Add(mainPanel);
        Controls.Add(statusStrip);
        Controls.Add(ribbonBar);
        Icon = (global::System.Drawing.Icon)resources.GetObject(ResourceStrings.Get(1445822471));
        Name = ResourceStrings.Get(1445823476);
        Text = ResourceStrings.Get(1445825408);
        WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
        FormClosing += OnFormClosing;
        Load += OnFormLoad;

        ((global::System.ComponentModel.ISupportInitialize)ribbonBar).EndInit();
        ribbonBar.ResumeLayout(false);
        ribbonBar.PerformLayout();
        ((global::System.ComponentModel.ISupportInitialize)layoutDropDown).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)searchGroupBox).EndInit();
        searchGroupBox.ResumeLayout(false);
        searchGroupBox.PerformLayout();
        ((global::System.ComponentModel.ISupportInitialize)clearSearchButton).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)searchLabel).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)searchButton).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)searchTextBox).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)statusStrip).EndInit();
        mainPanel.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)mainSplitContainer).EndInit();
        mainSplitContainer.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)topSplitPanel).EndInit();
        topSplitPanel.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)topSplitContainer).EndInit();
        topSplitContainer.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)treeSplitPanel).EndInit();
        treeSplitPanel.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)treeView).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)graphSplitPanel).EndInit();
        graphSplitPanel.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)gridSplitPanel).EndInit();
        gridSplitPanel.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)recordsGrid.MasterTemplate).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)recordsGrid).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)this).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
