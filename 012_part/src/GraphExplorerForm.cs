/*
 * Turns a folder of SQLite files into a browsable graph. A folder-opened event loads the config,
 * opens each listed file and, if a group file is present, maps member names to group names; all of
 * this is published in AppLimits.CurrentPairing. The build step then asks for query settings,
 * fills one DataTable per file, and links source and target names into a directed NodeXL graph. It
 * prunes vertices, splits the rest into strongly connected components and lists them in a tree.
 * Import must succeed before build, and build must fill _networkComponentInfo before the search
 * box, tree, grid and analysis tools can be used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Smrf.NodeXL.Algorithms;
using Smrf.NodeXL.Core;
using Smrf.NodeXL.Layouts;
using Smrf.NodeXL.Visualization.Wpf;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Excel = GemBox.Spreadsheet;

/// <summary>
/// Main window. The component tree sits on the left, the graph in a WPF ElementHost on the right,
/// and the rows of the selected component in a grid below. Ribbon groups are switched on and off to
/// follow the loaded, built and selected states.
/// </summary>
public sealed class GraphExplorerForm : RadRibbonForm
{
	/// <summary>
	/// Graph control created in main_Load. The same instance is also handed to the static
	/// VertexGroup.GraphControl.
	/// </summary>
	private NodeXLControl _networkViz;
	/// <summary>
	/// Vertex collection of the graph being built. _functionAddNetworkVertex adds to it, so it must
	/// be set before that method runs.
	/// </summary>
	private IVertexCollection _networkVertices;
	/// <summary>
	/// Name-to-vertex lookup with ordinal comparison, used only while edges are built. It is set
	/// back to null afterwards, so _functionAddNetworkVertex works only inside the build.
	/// </summary>
	private Dictionary<string, IVertex> _networkVerticesByName;
	/// <summary>
	/// KeyedValues of the file whose rows are currently being read. A vertex takes its info from
	/// the file in which its name first appears.
	/// </summary>
	private Dictionary<string, KeyedValueBase> _networkDictionaryIdToInfo;
	/// <summary>
	/// Components from the last build, numbered from 1 in calculator order. Null until the first
	/// build, and the search and lookup code reads it without checking.
	/// </summary>
	private VertexGroup[] _networkComponentInfo;
	/// <summary>
	/// Set by the Search button and cleared by reset. While set, the tree filter keeps only
	/// components that have a vertex name containing the search text.
	/// </summary>
	private bool _networkSearchActive;
	/// <summary>
	/// Mirrors the checkbox. While set, the tree keeps only components in which every vertex is
	/// flagged.
	/// </summary>
	private bool _networkShowFlaggedOnly;
	/// <summary>
	/// Written through the out arguments of the group-comparison filters and read by
	/// _functionVariableLookup right after a filter returns true, to fill the group column.
	/// </summary>
	private string _networkTableNameA;
	/// <summary>
	/// Partner of _networkTableNameA; holds the group name of the second row of the last accepted
	/// pair.
	/// </summary>
	private string _networkTableNameB;
	private IContainer components;
	private RadRibbonBar rrb_menubar;
	private RadStatusStrip rss_statusbar;
	private System.Windows.Forms.Panel panel_mainFormElementHostParent;
	private RadSplitContainer rsc_mainForm;
	private SplitPanel panel_mainFormSplitPanelTop;
	private RadSplitContainer rsc_mainFormTopBottom;
	private SplitPanel panel_mainFormSplitPanelLeft;
	private RadTreeView tree_mainFormComponents;
	private SplitPanel panel_mainFormSplitPanelRight;
	private SplitPanel panel_mainFormSplitPanelBottom;
	private RadGridView rgv_mainFormData;
	private ElementHost host_mainFormElementHostNetworkVisualization;
	private RibbonTab rt_menubarHome;
	private RadRibbonBarGroup rrg_menuHomeImportExport;
	private RadSplitButtonElement rrb_menuHomeImport;
	private RadButtonElement rrb_menuHomeCloseFile;
	private RadButtonElement rb_statusbarOpenFolder;
	private RadLabelElement rl_statusbarCurrentFile;
	private CommandBarSeparator commandBarSeparator1;
	private RadRibbonBarGroup rrg_menuHomeNetwork;
	private RadButtonElement rrb_menuHomeNetworkCurateEntities;
	private RadRibbonBarGroup rrg_menuHomeHelpAbout;
	private RadButtonElement rrb_menuHomeHelpAbout;
	private RadCheckBox rcb_menuHomeViewShowComponentsSmallerThanAThreshold;
	private RadRibbonBarGroup rrg_menuHomeTools;
	private RadButtonElement rrb_menuHomeToolsVertexSummary;
	private RadButtonElement rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis;
	private RadButtonElement rrb_menuHomeToolsCCLCoverageTidyRecords;
	private RadButtonElement rrb_menuHomeToolsDuplicatePermutationTool;
	private RadGroupBox rgb_menuHomeToolsSearchVertexNameOrGuidGb;
	private RadButton rrb_menuHomeToolsSearchVertexNameOrGuidResetButton;
	private RadLabel rrl_menuHomeToolsSearchVertexNameOrGuidTitle;
	private RadButton rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton;
	private RadTextBox rtb_menuHomeToolsSearchVertexNameOrGuidTextbox;
	private RadLabelElement rl_statusbarTotalRecords;
	private RadLabelElement rl_statusbarTotalRecordsNumber;
	private CommandBarSeparator commandBarSeparator2;
	private RadLabelElement rl_statusbarFilteredComponents;
	private RadLabelElement rl_statusbarFilteredComponentsNumber;
	private CommandBarSeparator commandBarSeparator3;
	private RadLabelElement rl_statusbarSelectedComponent;
	private RadLabelElement rl_statusbarSelectedComponentNumber;
	private CommandBarSeparator commandBarSeparator4;
	private RadLabelElement rl_statusbarSelectedGridRows;
	private RadLabelElement rl_statusbarSelectedGridRowsNumber;
	private RadRibbonBarGroup rrg_menuHomeView;
	private RadButtonElement rrb_menuHomeViewSnapshotComponent;
	private RadButtonElement rrb_menuHomeExportSelectedComponent;
	private RadSeparator radSeparator1;
	private RadRibbonBarGroup rrg_menuHomeOrderComponents;
	private RadDropDownListElement rddlb_menuHomeOrderComponentsLayout;
	public GraphExplorerForm()
	{
		InitializeComponent();
	}
	/// <summary>
	/// One-time setup. The form closes at once if SQLite is unavailable, so nothing after that
	/// check runs in that case.
	/// </summary>
	private void main_Load(object sender, EventArgs e)
	{
		RibbonBarExtensions.ApplyCompactLayout(RibbonBar);
		ApplicationUi.ChangeTitle(
			StringTable.getTextForSystemIndexAsString(1064345388));
		ApplicationUi.ApplyCulture();
		ApplicationUi.AppendTitleSuffix(this);
		if (SqliteHelper.IsSqliteAvailable() == false)
		{
			Close();
			return;
		}
		Excel.SpreadsheetInfo.SetLicense(
			StringTable.getTextForSystemIndexAsString(1064355506));
		// Must run before _functionSetupNetworkViz, because that method takes its initial layout
		// from Items[0] of this combo.
		_functionSetupCombo();
		// The chained assignment stores the new control in the field and in
		// VertexGroup.GraphControl, then makes it the hosted WPF child.
		host_mainFormElementHostNetworkVisualization.Child =
			(System.Windows.UIElement)((VertexGroup.GraphControl =
			_networkViz = _functionSetupNetworkViz()));
		// Every tree filter pass goes through this predicate; see
		// _functionDoesNetworkVizComponentTreeNodeIsVisible.
		tree_mainFormComponents.TreeViewElement.FilterPredicate =
			_functionDoesNetworkVizComponentTreeNodeIsVisible;
		tree_mainFormComponents.TreeViewElement.AutoScrollOnClick = false;
		GridExtensions.ApplyGridOptions(rgv_mainFormData, GridOptions.Default);
		// Adds a recent-folders list to the import split button; choosing a folder raises the
		// handler registered next.
		RecentFolderMenu mdf_dataOverrides = new RecentFolderMenu(
			this,
			rrb_menuHomeImport,
			MenuDefaults.ImportCaption,
			MenuDefaults.ImportDescription,
			10);
		mdf_dataOverrides.AddFolderOpenedHandler(
			_eventHandler_dataOverridesCompleted);
		// One dialog instance is kept and reused. Import loads its range and build shows it.
		AppLimits.RangeDialog = new DateRangeDialog();
	}
	/// <summary>
	/// Fills the layout combo with eight layout objects. Each item's value is a single layout
	/// instance that is reused whenever that item is picked. Item 0, the circle layout, becomes the
	/// graph's first layout.
	/// </summary>
	private void _functionSetupCombo()
	{
		List<RadListDataItem> layoutItemList = new List<RadListDataItem>(8)
		{
			new RadListDataItem(
				StringTable.getTextForSystemIndexAsString(1064367509),
				new CircleLayout()),
			new RadListDataItem(
				StringTable.getTextForSystemIndexAsString(1064343686),
				new Smrf.NodeXL.Layouts.GridLayout()),
			new RadListDataItem(
				StringTable.getTextForSystemIndexAsString(1064343693),
				new SugiyamaLayout()),
			new RadListDataItem(
				StringTable.getTextForSystemIndexAsString(1064343708),
				new FruchtermanReingoldLayout()),
			new RadListDataItem(
				 StringTable.getTextForSystemIndexAsString(1064343731),
				 new HarelKorenFastMultiscaleLayout()),
			new RadListDataItem(
				StringTable.getTextForSystemIndexAsString(1064343761),
				new SpiralLayout()),
			new RadListDataItem(
				StringTable.getTextForSystemIndexAsString(1064343778),
				new SinusoidHorizontalLayout()),
			new RadListDataItem(
				StringTable.getTextForSystemIndexAsString(1064343801),
				new SinusoidVerticalLayout())
		};
		rddlb_menuHomeOrderComponentsLayout.Items.AddRange(layoutItemList);
	}
	/// <summary>
	/// Builds the graph control: image-shaped vertices with drop shadows, opaque edge colour
	/// (255,55,125,98), per-vertex tooltips, and click handlers that filter or clear the grid.
	/// </summary>
	private NodeXLControl _functionSetupNetworkViz()
	{
		NodeXLControl networkViz = new NodeXLControl()
		{
			VertexShape = VertexShape.Image,
			EdgeColor = System.Windows.Media.Color.FromArgb(255, 55, 125, 98),
			ShowVertexToolTips = true,
			Layout = (ILayout)rddlb_menuHomeOrderComponentsLayout.Items[0].Value,
			GraphDrawer = { VertexDrawer =
			{ Effect = VertexEffect.DropShadow } }
		};
		networkViz.VertexClick += _networkViz_VertexClick;
		networkViz.GraphMouseDown += _networkViz_GraphMouseDownOutsideVertex;
		return networkViz;
	}
	/// <summary>
	/// After a folder imports successfully, clicks the build button in code, so the range dialog
	/// opens straight away.
	/// </summary>
	private void _eventHandler_dataOverridesCompleted(
		object sender,
		TextEventArgs doeea)
	{
		// If Success.
		if (_functionSuccessfulDataFileImport(doeea.Message))
			rrb_menuHomeNetworkCurateEntities.PerformClick();
	}
	/// <summary>
	/// Opens every file listed by the folder's config and publishes the result. Returns false,
	/// changing no UI state, when the config fails to load or no file opens.
	/// </summary>
	private bool _functionSuccessfulDataFileImport(
		string directoryLocation)
	{
		ConfigData databaseConfig;
		if (ConfigData.TryLoad(
			directoryLocation,
			out databaseConfig,
			true) == false)
		{
			return false;
		}
		List<FeatureBase> databaseFiles =
			new List<FeatureBase>(databaseConfig.FileNames.Count);
		for (int i = 0; i < databaseConfig.FileNames.Count; ++i)
		{
			// Path is the config directory, a separator string from the table, and the file name.
			string databasePath = databaseConfig.DirectoryPath
				+ StringTable.getTextForSystemIndexAsString(1064343582)
				+ databaseConfig.FileNames[i];
			FileInfoRecord databaseInfo;
			FeatureBase databaseFile;
			// A file is kept only if its info can be read, its Version is 1, and it opens as
			// SQLite. Other files are skipped without a message.
			if (FeatureBase.TryReadInfo(databasePath, out databaseInfo)
				&& databaseInfo.Version == 1
				&& FeatureBase.TryOpen(databasePath, out databaseFile,
					FileFormat.Sqlite, false,
					StringTable.getTextForSystemIndexAsString(1064357196)))
			{
				databaseFiles.Add(databaseFile);
			}
		}
		if (databaseFiles.Count == 0)
		{
			ApplicationUi.ShowError(
				StringTable.getTextForSystemIndexAsString(1064343590));
			return false;
		}
		// Pairing starts with the opened files; group data is added below only when the optional
		// group file exists and loads.
		PairingResult pairingResult = new PairingResult(databaseFiles);
		if (System.IO.File.Exists(
			databaseConfig.DirectoryPath + StringTable.getTextForSystemIndexAsString(1064343631)) == true)
		{
			SortCursor workAround = pairingResult.Cursor;
			if (workAround.Load(
				databaseConfig.DirectoryPath + StringTable.getTextForSystemIndexAsString(1064343631),
				databaseFiles) == true)
			{
				// HasGroups is true when at least one entry has members; the same-group tool
				// refuses to run without it.
				pairingResult.HasGroups =
				  workAround.Entries.Any(
					  item => item.Members.Count != 0);
				if (pairingResult.HasGroups == true)
				{
					// Ordinal map from member name to group name, read by the row filters in the
					// analysis tools.
					pairingResult.GroupByName =
						new Dictionary<string, string>(StringComparer.Ordinal);
					// Add to map for network.
					for (int i = 0; i < workAround.Entries.Count; ++i)
					{
						GroupEntry databaseLoop =
							workAround.Entries[i];
						for (int j = 0; j < databaseLoop.Members.Count; ++j)
						{
							// A member name listed under several entries keeps the group of the
							// last entry that lists it.
							pairingResult.GroupByName[
							   databaseLoop.Members[j].Name] =
							   databaseLoop.Name;
						}
					}
				}
			}
		}
		// Order matters: the pairing must be published before the dialog loads its range, and the
		// ribbon then switches to the loaded state.
		AppLimits.CurrentPairing = pairingResult;
		AppLimits.RangeDialog.LoadRange();
		_functionResetNetworkCollection(true);
		rl_statusbarCurrentFile.Text = databaseConfig.DirectoryPath;
		// Shows the number of files opened, not the number of rows.
		rl_statusbarTotalRecordsNumber.Text =
			databaseFiles.Count.ToString();
		ApplicationUi.ShowInfo(
			StringTable.getTextForSystemIndexAsString(1064343645));
		return true;
	}
	/// <summary>
	/// Closes the loaded data only after the user confirms with OK.
	/// </summary>
	private void _eventHandlerNetworkCloseCurrentDataFile(
		object sender,
		EventArgs e)
	{
		if (
		MessageBox.Show(StringTable.getTextForSystemIndexAsString(1064343677),
		StringTable.getTextForSystemIndexAsString(1064345388),
		MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation,
		MessageBoxDefaultButton.Button1) == DialogResult.OK)
		{
			_functionCloseCurrentDataFile();
		}
	}
	/// <summary>
	/// Undoes an import. It disables the view, tools and search groups, blanks the status numbers,
	/// empties the tree (which also unselects the shown component) and clears the search state and
	/// the pairing.
	/// </summary>
	private void _functionCloseCurrentDataFile()
	{
		_functionResetNetworkCollection(false);
		rrg_menuHomeView.Enabled = false;
		rrg_menuHomeTools.Enabled = false;
		rgb_menuHomeToolsSearchVertexNameOrGuidGb.Enabled = false;
		rl_statusbarCurrentFile.Text = string.Empty;
		rl_statusbarTotalRecordsNumber.Text = string.Empty;
		rl_statusbarFilteredComponentsNumber.Text = string.Empty;
		rl_statusbarSelectedComponentNumber.Text = string.Empty;
		rl_statusbarSelectedGridRowsNumber.Text = string.Empty;
		_functionClearComponentTree();
		_functionResetNetworkSearch();
		AppLimits.CurrentPairing = null;
	}
	/// <summary>
	/// True switches to the loaded state: import off; close, build and open-folder on. False
	/// restores the empty state.
	/// </summary>
	private void _functionResetNetworkCollection(
		bool WillModify)
	{
		rrb_menuHomeImport.Enabled = !WillModify;
		rrb_menuHomeCloseFile.Enabled = WillModify;
		rrg_menuHomeNetwork.Enabled = WillModify;
		rb_statusbarOpenFolder.Enabled = WillModify;
	}
	/// <summary>
	/// Queries all files with the dialog's settings, then builds and shows the component tree.
	/// Cancelling the dialog leaves everything as it was.
	/// </summary>
	private void _eventHandlerNetworkBuildClicked(
		object sender,
		EventArgs e)
	{
		if (AppLimits.RangeDialog
			.ShowDialog() != DialogResult.OK) return;
		SessionRecord ftd_resultantLayoutInformation =
			(SessionRecord)AppLimits.RangeDialog.Tag;
		PairingResult pairingResult = AppLimits.CurrentPairing;
		// A date bound is passed only when it differs from the pairing's range; an unchanged bound
		// becomes null, so the filter leaves that side open.
		bool startChanged =
			ftd_resultantLayoutInformation.CreatedAt != pairingResult.RangeStart;
		bool endChanged =
			ftd_resultantLayoutInformation.ExpiresAt != pairingResult.RangeEnd;
		List<FilterBase> queryFilters = new List<FilterBase>(2);
		queryFilters.Add(new DateRangeFilter(
			startChanged ? ftd_resultantLayoutInformation.CreatedAt : (DateTime?)null,
			endChanged ? ftd_resultantLayoutInformation.ExpiresAt : (DateTime?)null));
		// Second filter on one named column, bounded by Attempts and MaxAttempts as text.
		queryFilters.Add(new TextFilter(
			StringTable.getTextForSystemIndexAsString(1064369340),
			ftd_resultantLayoutInformation.Attempts.ToString(),
			ftd_resultantLayoutInformation.MaxAttempts.ToString(),
			false));
		string filterExpression = FilterExpressions.BuildFilterExpression(queryFilters);
		// The locked clause is joined to an existing expression with a separator string, or stands
		// alone when nothing else was built.
		if (ftd_resultantLayoutInformation.IsLocked)
		{
			string lockedExpression =
				StringTable.getTextForSystemIndexAsString(1064343947);
			if (filterExpression != string.Empty)
				filterExpression = filterExpression
					+ StringTable.getTextForSystemIndexAsString(1064343978)
					+ lockedExpression;
			else
				filterExpression = lockedExpression;
		}
		string selectQuery = string.Format(
			StringTable.getTextForSystemIndexAsString(1064343998),
			new object[]
			{
				StringTable.getTextForSystemIndexAsString(1064354405),
				StringTable.getTextForSystemIndexAsString(1064354423),
				StringTable.getTextForSystemIndexAsString(1064355537),
				StringTable.getTextForSystemIndexAsString(1064355556),
				StringTable.getTextForSystemIndexAsString(1064369340),
				StringTable.getTextForSystemIndexAsString(1064369359),
				StringTable.getTextForSystemIndexAsString(1064369375),
				StringTable.getTextForSystemIndexAsString(1064369385),
				StringTable.getTextForSystemIndexAsString(1064369154),
				StringTable.getTextForSystemIndexAsString(1064369175),
				StringTable.getTextForSystemIndexAsString(1064365849),
				StringTable.getTextForSystemIndexAsString(1064357196)
			});
		// The filter suffix is appended only when there is an expression; otherwise every row of
		// the template query is read.
		if (filterExpression != string.Empty)
			selectQuery = selectQuery
				+ StringTable.getTextForSystemIndexAsString(1064343832)
				+ filterExpression;
		List<FeatureBase> databaseFiles = pairingResult.Features;
		// Rows whose target key is already in LookupColumnMapper are dropped, but only when
		// IsDeleted is set and the mapper is loaded.
		bool skipKnownRows = ftd_resultantLayoutInformation.IsDeleted
			&& LookupColumnMapper.IsLoaded;
		// Every file gets a fresh table, even when it is not queried, so a Table from an earlier
		// build is never reused. When IsPinned is set, only the primary file is queried.
		for (int i = 0; i < databaseFiles.Count; i++)
		{
			FeatureBase databaseFile = databaseFiles[i];
			DataTable databaseTable = VertexGroup.CreateTable();
			databaseFile.Table = databaseTable;
			if (!ftd_resultantLayoutInformation.IsPinned || databaseFile.IsPrimary)
			{
				using (SQLiteConnection connection = new SQLiteConnection(
					SqliteHelper.BuildConnectionString(databaseFile.FilePath)))
				{
					connection.Open();
					using (SQLiteCommand command = new SQLiteCommand(selectQuery, connection))
					using (SQLiteDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							string targetName = reader.GetString(1);
							if (skipKnownRows
								&& LookupColumnMapper.RowsByKey.Contains(targetName))
								continue;
							string firstCell = reader.GetString(6);
							string secondCell = reader.GetString(7);
							// In pinned mode a row is kept only when reader columns 6 and 7 are
							// equal and not empty. For example, ("x","x") is kept, while ("x","y")
							// and ("","") are skipped.
							if (ftd_resultantLayoutInformation.IsPinned
								&& (firstCell != secondCell || firstCell == string.Empty))
								continue;
							// The file name comes first, so each table column index is the reader
							// column index plus one. Table column 1 holds the source and column 2
							// the target, which the graph loop below relies on.
							databaseTable.Rows.Add(new object[]
							{
								databaseFile.Name,
								reader.GetString(0),
								targetName,
								reader.GetDateTime(2),
								reader.GetDateTime(3),
								reader.GetInt32(4),
								reader.GetString(5),
								firstCell,
								secondCell,
								reader.GetString(8),
								reader.GetString(9),
								reader.GetString(10)
							});
						}
					}
				}
			}
		}
		_networkVerticesByName =
			new Dictionary<string, IVertex>(StringComparer.Ordinal);
		// Directed graph: each row becomes one edge from its source name to its target name.
		Graph networkGraph = new Graph(GraphDirectedness.Directed);
		IEdgeCollection networkEdges = networkGraph.Edges;
		_networkVertices = networkGraph.Vertices;
		string[] databaseNames = new string[databaseFiles.Count];
		for (int i = 0; i < databaseFiles.Count; i++)
		{
			FeatureBase databaseFile = databaseFiles[i];
			databaseNames[i] = databaseFile.Name;
			// Switches the info dictionary to this file before any vertex is created from its
			// rows.
			_networkDictionaryIdToInfo = databaseFile.KeyedValues;
			DataTable databaseTable = databaseFile.Table;
			DataColumn sourceColumn = databaseTable.Columns[1];
			DataColumn targetColumn = databaseTable.Columns[2];
			DataRowCollection databaseRows = databaseTable.Rows;
			for (int j = 0; j < databaseRows.Count; j++)
			{
				DataRow databaseRow = databaseRows[j];
				string sourceName = (string)databaseRow[sourceColumn];
				string targetName = (string)databaseRow[targetColumn];
				// Rows whose source equals their target add no edge and, if the name is new, no
				// vertex.
				if (sourceName == targetName) continue;
				IVertex sourceVertex;
				if (!_networkVerticesByName.TryGetValue(sourceName, out sourceVertex))
					sourceVertex = _functionAddNetworkVertex(sourceName);
				// The first time a vertex appears as a source in this build, it is marked dirty
				// and given an empty set. The index of every file in which it acts as a source is
				// then added, which later drives its tooltip and red colour.
				NodeState sourceState = (NodeState)sourceVertex.Tag;
				if (!sourceState.IsDirty)
				{
					sourceState.IsDirty = true;
					sourceState.VisitedIds = new HashSet<int>();
				}
				sourceState.VisitedIds.Add(i);
				IVertex targetVertex;
				if (!_networkVerticesByName.TryGetValue(targetName, out targetVertex))
					targetVertex = _functionAddNetworkVertex(targetName);
				// Each row adds its own edge, so repeated rows give parallel edges. The edge keeps
				// its DataRow as Tag.
				IEdge networkEdge = networkEdges.Add(sourceVertex, targetVertex);
				networkEdge.Tag = databaseRow;
				networkEdge.SetValue(ReservedMetadataKeys.Visibility,
					VisibilityKeyValue.Filtered);
			}
		}
		_networkVerticesByName = null;
		(from item in _networkVertices
		 where item.AdjacentVertices.Count >
		 ftd_resultantLayoutInformation.Priority
		 select item)
		.ToList()
		.ForEach(item => _networkVertices.Remove(item));
		(from item in _networkVertices
		 where item.AdjacentVertices.Count == 0
		 select item)
		.ToList()
		.ForEach(item => _networkVertices.Remove(item));
		// A single builder is reused for all dirty vertices and cleared after each one.
		StringBuilder employerIdsThatAreConnectedToAMultipleStatusInformation =
		new StringBuilder();
		string setTooltipinformation;
		foreach (IVertex item in _networkVertices)
		{
			NodeState nvi =
				(NodeState)item.Tag;
			// The label falls back to a fixed text when the keyed info has an empty label.
			setTooltipinformation = nvi.Parent.Label != string.Empty
					  ? nvi.Parent.Label
					  : StringTable.getTextForSystemIndexAsString(1064357410);
			// Tooltip is the label, then one line per file index. AppendLine ends each line with
			// Environment.NewLine, so removing 2 characters drops the final line break. For
			// example, label A with files X and Y gives "A\r\nX\r\nY".
			if (nvi.IsDirty == true)
			{
				employerIdsThatAreConnectedToAMultipleStatusInformation.AppendLine(
						setTooltipinformation);
				foreach (int databaseIndex in nvi.VisitedIds)
				{
					employerIdsThatAreConnectedToAMultipleStatusInformation.AppendLine(
						databaseNames[databaseIndex]);
				}
				// The index set is no longer needed once the tooltip is built.
				nvi.VisitedIds = null;
				employerIdsThatAreConnectedToAMultipleStatusInformation.Length -= 2;
				item.SetValue(ReservedMetadataKeys.PerVertexToolTip,
					employerIdsThatAreConnectedToAMultipleStatusInformation.ToString());
				item.SetValue(ReservedMetadataKeys.PerColor, Color.Red);
				employerIdsThatAreConnectedToAMultipleStatusInformation.Clear();
			}
			else
			{
				item.SetValue(ReservedMetadataKeys.PerVertexToolTip,
					setTooltipinformation);
			}
		}
		// Components are computed on the pruned graph and numbered from 1.
		IList<LinkedList<IVertex>> stronglyConnectedComponents =
			new ConnectedComponentCalculator()
				.CalculateStronglyConnectedComponents(networkGraph, true);
		int componentCount = stronglyConnectedComponents.Count;
		_networkComponentInfo = new VertexGroup[componentCount];
		for (int i = 0; i < componentCount; i++)
		{
			_networkComponentInfo[i] =
				new VertexGroup(i + 1, stronglyConnectedComponents[i]);
		}
		// Tree levels: one folder per FlaggedCount, one subfolder per VertexCount, both in
		// ascending order, then one leaf per component. Only leaves carry a VertexGroup Tag, which
		// the selection, filter and export code use to tell leaves from folders.
		var grouping = _networkComponentInfo
			.GroupBy(orderNuberedComponent => orderNuberedComponent.FlaggedCount)
			.OrderBy(results => results.Key);
		// Clearing first unselects any shown component and resets the search before the new nodes
		// go in.
		_functionClearComponentTree();
		_functionResetNetworkSearch();
		tree_mainFormComponents.BeginUpdate();
		foreach (var i in grouping)
		{
			string treeViewSuperComponentKey =
				i.Key.ToString();
			RadTreeNode treeViewSuperComponentItems = tree_mainFormComponents.Nodes.Add(
								 treeViewSuperComponentKey
								 + StringTable.getTextForSystemIndexAsString(1064343850));
			foreach (var j in i.GroupBy(
				superComponent =>
				   superComponent.VertexCount)
			   .OrderBy(superComponentKeySelector => superComponentKeySelector.Key))
			{
				string treeViewComponentKey =
					j.Key.ToString();
				RadTreeNode treeViewSuperComponentComponentItems =
					treeViewSuperComponentItems.Nodes.Add(
						treeViewComponentKey
						+ StringTable.getTextForSystemIndexAsString(1064343874));
				foreach (var k in j)
				  treeViewSuperComponentComponentItems.Nodes.Add(
						  k.Description)
					  .Tag = k;
			}
		}
		tree_mainFormComponents.EndUpdate();
		// The graph is assigned only after the tree is filled. At this point all components are
		// counted as visible.
		_networkViz.Graph = networkGraph;
		rrg_menuHomeView.Enabled = true;
		rrg_menuHomeTools.Enabled = true;
		rgb_menuHomeToolsSearchVertexNameOrGuidGb.Enabled = true;
		rl_statusbarFilteredComponentsNumber.Text =
			string.Format(
				StringTable.getTextForSystemIndexAsString(1064365175),
				componentCount,
				componentCount);
		ApplicationUi.ShowInfo(
			componentCount.ToString() +
			StringTable.getTextForSystemIndexAsString(1064343898));
	}
	/// <summary>
	/// Setting SelectedNode to null first raises SelectedNodeChanging with a null node, which
	/// unselects the shown component before its node is removed.
	/// </summary>
	private void _functionClearComponentTree()
	{
		tree_mainFormComponents.SelectedNode = null;
		tree_mainFormComponents.BeginUpdate();
		tree_mainFormComponents.Nodes.Clear();
		tree_mainFormComponents.EndUpdate();
	}
	/// <summary>
	/// Creates a vertex from the current file's info, or from the blank token if the name is
	/// unknown, and registers it in both the graph and the lookup. The lookup's Add throws on a
	/// repeated name, so callers check TryGetValue first.
	/// </summary>
	private IVertex _functionAddNetworkVertex(string vertexName)
	{
		Vertex newVertex = new Vertex();
		newVertex.Name = vertexName;
		KeyedValueBase vertexInfo;
		newVertex.Tag = new NodeState(
			_networkDictionaryIdToInfo.TryGetValue(vertexName, out vertexInfo)
				? vertexInfo
				: KeyValueToken.Blank);
		IVertex addedVertex = newVertex;
		addedVertex.SetValue(ReservedMetadataKeys.PerVertexLabel, vertexName);
		addedVertex.SetValue(ReservedMetadataKeys.Visibility,
			VisibilityKeyValue.Filtered);
		_networkVertices.Add(addedVertex);
		_networkVerticesByName.Add(vertexName, addedVertex);
		return addedVertex;
	}
	/// <summary>
	/// Lists every vertex left in the graph with its label, kind name, dirty state, adjacent-vertex
	/// count and context id, then shows the table in a modal view.
	/// </summary>
	private void _eventHandlerNetworkVertexSummaryClicked(
		object sender,
		EventArgs e)
	{
		DataTable vertexTable = new DataTable();
		vertexTable.Columns.AddRange(new DataColumn[]
		{
			new DataColumn(StringTable.getTextForSystemIndexAsString(1064357233)),
			new DataColumn(StringTable.getTextForSystemIndexAsString(1064367509)),
			new DataColumn(StringTable.getTextForSystemIndexAsString(1064357524)),
			new DataColumn(StringTable.getTextForSystemIndexAsString(1064343927)),
			new DataColumn(StringTable.getTextForSystemIndexAsString(1064345174), typeof(int)),
			new DataColumn(StringTable.getTextForSystemIndexAsString(1064345595), typeof(int))
		});
		foreach (IVertex item in _networkViz.Graph.Vertices)
		{
			NodeState nvi = (NodeState)item.Tag;
			vertexTable.Rows.Add(new object[]
			{
				item.Name,
				nvi.Parent.Label,
				KnownNameList.Names[nvi.Parent.KindIndex],
				nvi.IsDirty
					? StringTable.getTextForSystemIndexAsString(1064367529)
					: StringTable.getTextForSystemIndexAsString(1064367551),
				item.AdjacentVertices.Count,
				nvi.Context.Id
			});
		}
		DataTableExtensions.SetTableCaption(vertexTable,
			StringTable.getTextForSystemIndexAsString(1064345174));
		DataTableViewForm fdr_show = new DataTableViewForm(vertexTable, false);
		try { fdr_show.ShowDialog(); }
		finally { fdr_show.Dispose(); }
	}
	/// <summary>
	/// Finds reversed row pairs whose two key values map to the same group. It stops with an error
	/// when the import found no group members.
	/// </summary>
	private void _eventHandlerToolsSameGroupClicked(
		object sender,
		EventArgs e)
	{
		if (AppLimits.CurrentPairing.HasGroups == false)
		{
			ApplicationUi.ShowError(
				StringTable.getTextForSystemIndexAsString(1064344232));
			return;
		}
		System.Data.DataTable resultTable;
		if (_functionVariableLookup(out resultTable, (rowJProlix, rowJBlithe) =>
		{
			string firstKey = (string)rowJProlix[
				StringTable.getTextForSystemIndexAsString(1064363854)];
			string secondKey = (string)rowJBlithe[
				StringTable.getTextForSystemIndexAsString(1064363854)];
			// Both keys must be in the map. The out arguments leave the two group names in the
			// fields that the lookup copies into its group column.
			return AppLimits.CurrentPairing.GroupByName
					.TryGetValue(firstKey, out _networkTableNameA)
				&& AppLimits.CurrentPairing.GroupByName
					.TryGetValue(secondKey, out _networkTableNameB)
				&& _networkTableNameA == _networkTableNameB;
		}))
		{
			DataTableExtensions.SetTableCaption(resultTable,
				StringTable.getTextForSystemIndexAsString(1064344279));
			DataTableViewForm fdr_show = new DataTableViewForm(resultTable, true);
			try { fdr_show.ShowDialog(); }
			finally { fdr_show.Dispose(); }
		}
		else
		{
			ApplicationUi.ShowError(
				StringTable.getTextForSystemIndexAsString(1064344208));
		}
	}
	/// <summary>
	/// Scans each component's table in the order GetTable returns it, comparing each row with the
	/// next. A pair matches when one row runs A to B and the next B to A; both type values sit at
	/// an index below 8 in ColumnNames.All; the types split on '-' or ' ' share the first part but
	/// differ in the second; the times are within 20,000,000 ticks (2 seconds); and rowFilter, if
	/// given, accepts the pair. Returns true when any pair was found.
	/// </summary>
	private bool _functionVariableLookup(
		out DataTable resultTable,
		Func<DataRow, DataRow, bool> rowFilter)
	{
		char[] typeSeparators = new char[] { '-', ' ' };
		resultTable = VertexGroup.CreateTable();
		DataColumn groupColumn = null;
		// The group column exists only when a filter is passed, since only the group tools fill
		// _networkTableNameA and _networkTableNameB.
		if (rowFilter != null)
			groupColumn = resultTable.Columns.Add(
				StringTable.getTextForSystemIndexAsString(1064345595));
		foreach (VertexGroup component in _networkComponentInfo)
		{
			DataTable componentTable = component.GetTable();
			if (componentTable.Rows.Count > 1)
			{
				DataColumn sourceColumn = componentTable.Columns[
					StringTable.getTextForSystemIndexAsString(1064354405)];
				DataColumn targetColumn = componentTable.Columns[
					StringTable.getTextForSystemIndexAsString(1064354423)];
				DataColumn timeColumn = componentTable.Columns[
					StringTable.getTextForSystemIndexAsString(1064355537)];
				DataColumn typeColumn = componentTable.Columns[
					StringTable.getTextForSystemIndexAsString(1064369359)];
				for (int i = 0; i < componentTable.Rows.Count - 1; i++)
				{
					DataRow currentRow = componentTable.Rows[i];
					DataRow nextRow = componentTable.Rows[i + 1];
					string currentSource = (string)currentRow[sourceColumn];
					string currentTarget = (string)currentRow[targetColumn];
					string nextSource = (string)nextRow[sourceColumn];
					string nextTarget = (string)nextRow[targetColumn];
					if (currentSource == nextTarget && nextSource == currentTarget)
					{
						string currentType = (string)currentRow[typeColumn];
						string nextType = (string)nextRow[typeColumn];
						int currentTypeIndex = Array.IndexOf(ColumnNames.All, currentType);
						int nextTypeIndex = Array.IndexOf(ColumnNames.All, nextType);
						if (currentTypeIndex != -1 && currentTypeIndex < 8
							&& nextTypeIndex != -1 && nextTypeIndex < 8)
						{
							string[] currentTypeParts = currentType.Split(typeSeparators);
							string[] nextTypeParts = nextType.Split(typeSeparators);
							if (currentTypeParts[0] == nextTypeParts[0]
								&& currentTypeParts[1] != nextTypeParts[1])
							{
								DateTime currentTime = (DateTime)currentRow[timeColumn];
								DateTime nextTime = (DateTime)nextRow[timeColumn];
								if (Math.Abs(currentTime.Ticks - nextTime.Ticks) <= 20000000L)
								{
									if (rowFilter == null || rowFilter(currentRow, nextRow))
									{
										DataRow addedCurrentRow =
											resultTable.Rows.Add(currentRow.ItemArray);
										DataRow addedNextRow =
											resultTable.Rows.Add(nextRow.ItemArray);
										// Skips the partner row so a row is never in two pairs.
										// For example, with rows 0 A→B, 1 B→A and 2 A→B, the pair
										// (0,1) is taken and the scan resumes with rows 2 and 3.
										i++;
										if (rowFilter != null)
										{
											addedCurrentRow[groupColumn] = _networkTableNameA;
											addedNextRow[groupColumn] = _networkTableNameB;
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Moves the group column to the front once all rows are added.
		if (rowFilter != null)
			groupColumn.SetOrdinal(0);
		return resultTable.Rows.Count != 0;
	}
	private void _eventHandlerNetworkVizCommonNameOrIdSearchSearchClick(
		object sender,
		EventArgs e)
	{
		_networkSearchActive = true;
		_functionSearchNetworkCommon();
	}
	/// <summary>
	/// Applies the current search and flagged-only state to the tree. It clears the selection and
	/// filter first, so a change of filter always starts from nothing selected.
	/// </summary>
	private void _functionSearchNetworkCommon()
	{
		tree_mainFormComponents.SelectedNode = null;
		tree_mainFormComponents.Filter = string.Empty;
		if (_networkSearchActive || _networkShowFlaggedOnly)
		{
			// Any non-empty Filter makes the tree run the predicate; the text itself is not what
			// decides visibility.
			tree_mainFormComponents.Filter =
				StringTable.getTextForSystemIndexAsString(1064344141);
			tree_mainFormComponents.ExpandAll();
			// Counts nodes that carry a component Tag among those GetNodes returns. Zero shows an
			// error instead of a count.
			int visibleComponents = tree_mainFormComponents.TreeViewElement
				.GetNodes().Count(item => item.Tag != null);
			rl_statusbarFilteredComponentsNumber.Text = string.Format(
				StringTable.getTextForSystemIndexAsString(1064365175),
				visibleComponents,
				_networkComponentInfo.Length);
			if (visibleComponents != 0)
			{
				ApplicationUi.ShowInfo(visibleComponents.ToString()
					+ StringTable.getTextForSystemIndexAsString(1064343898));
				return;
			}
			ApplicationUi.ShowError(
				StringTable.getTextForSystemIndexAsString(1064344158));
			return;
		}
		// With neither mode active, the tree collapses and every component is counted.
		tree_mainFormComponents.CollapseAll();
		rl_statusbarFilteredComponentsNumber.Text = string.Format(
			StringTable.getTextForSystemIndexAsString(1064365175),
			_networkComponentInfo.Length,
			_networkComponentInfo.Length);
	}
	/// <summary>
	/// Folder nodes always stay visible. In flagged-only mode a component leaf is hidden unless all
	/// its vertices are flagged. In search mode a leaf is shown when any vertex name contains the
	/// text, using an ordinal, case-sensitive match, so "ab" matches "xaby" but not "AB".
	/// </summary>
	private bool _functionDoesNetworkVizComponentTreeNodeIsVisible(
		RadTreeNode find)
	{
		if (find.Tag != null)
		{
			VertexGroup finalFind =
				(VertexGroup)find.Tag;
			if (_networkShowFlaggedOnly == true && finalFind.VertexCount
				!= finalFind.FlaggedCount) return false;
			if (_networkSearchActive)
			{
				return finalFind.Vertices.Any(
					vertex => vertex.Name.Contains(rtb_menuHomeToolsSearchVertexNameOrGuidTextbox.Text));
			}
		}
		return true; // Super Components Folders use this to remain visible.
	}
	/// <summary>
	/// Unchecking the checkbox also runs its ToggleStateChanged handler when it was checked. That
	/// handler clears _networkShowFlaggedOnly and reapplies the tree filter.
	/// </summary>
	private void _functionResetNetworkSearch()
	{
		rtb_menuHomeToolsSearchVertexNameOrGuidTextbox.Text =
			string.Empty;
		_networkSearchActive = false;
		rcb_menuHomeViewShowComponentsSmallerThanAThreshold
			.Checked = false;
	}
	/// <summary>
	/// Filters the grid to rows where the clicked vertex is either the source or the target. The OR
	/// filter is hung on the source column.
	/// </summary>
	private void _networkViz_VertexClick(
		object sender,
		VertexEventArgs e)
	{
		rgv_mainFormData.FilterDescriptors.Clear();
		CompositeFilterDescriptor compositeFilter = new CompositeFilterDescriptor
		{
			LogicalOperator = FilterLogicalOperator.Or
		};
		compositeFilter.FilterDescriptors.Add(
			StringTable.getTextForSystemIndexAsString(1064354405),
			FilterOperator.IsEqualTo, e.Vertex.Name);
		compositeFilter.FilterDescriptors.Add(
			StringTable.getTextForSystemIndexAsString(1064354423),
			FilterOperator.IsEqualTo, e.Vertex.Name);
		rgv_mainFormData.Columns[
			StringTable.getTextForSystemIndexAsString(1064354405)].FilterDescriptor =
				compositeFilter;
	}
	/// <summary>
	/// Clicking empty graph space clears the grid filter, but only while the grid has data.
	/// </summary>
	private void _networkViz_GraphMouseDownOutsideVertex(
		object sender,
		GraphMouseButtonEventArgs e)
	{
		if (rgv_mainFormData.DataSource != null)
			rgv_mainFormData
				 .FilterDescriptors.Clear();
	}
	/// <summary>
	/// Folder nodes have no Tag and cannot be selected, so the change is cancelled. Otherwise the
	/// old component is unselected before the new one is shown.
	/// </summary>
	private void _eventHandlerNetworkVizComponentTreeNodePreviewSelectionChanged(
		object sender,
		RadTreeViewCancelEventArgs e)
	{
		RadTreeNode newSelectedNode = e.Node;
		if (newSelectedNode != null && newSelectedNode.Tag == null)
		{
			e.Cancel = true;
			return;
		}
		RadTreeNode currentlySelectedNode =
			tree_mainFormComponents.SelectedNode;
		if (currentlySelectedNode != null)
			_functionUnselectNetworkComponent((VertexGroup)currentlySelectedNode.Tag);
		if (newSelectedNode != null)
			_functionSelectNetworkComponent((VertexGroup)newSelectedNode.Tag);
	}
	/// <summary>
	/// Export is enabled while at least one checked node is a component leaf; checked folders alone
	/// do not count.
	/// </summary>
	private void _eventHandlerNetworkVizComponentTreeNodeCheckedChanged(
		object sender,
		TreeNodeCheckedEventArgs e)
	{
		rrb_menuHomeExportSelectedComponent.Enabled =
			tree_mainFormComponents.CheckedNodes.Any(
			item => item.Tag != null);
	}
	/// <summary>
	/// Shows a component: calls HideGroup on it, binds its table to the grid with filters cleared,
	/// sizes the columns, and enables snapshot and layout choice.
	/// </summary>
	private void _functionSelectNetworkComponent(
		VertexGroup natii_comboSelectedItem)
	{
		natii_comboSelectedItem.HideGroup();
		rgv_mainFormData.FilterDescriptors.Clear();
		rgv_mainFormData.BeginUpdate();
		rgv_mainFormData.DataSource =
			natii_comboSelectedItem.GetTable();
		rgv_mainFormData.EndUpdate();
		GridExtensions.ConfigureColumns(rgv_mainFormData);
		rgv_mainFormData.BestFitColumns(BestFitColumnMode.AllCells);
		rrb_menuHomeViewSnapshotComponent.Enabled = true;
		rrg_menuHomeOrderComponents.Enabled = true;
		rl_statusbarSelectedComponentNumber.Text =
			natii_comboSelectedItem.VertexCount
				.ToString();
		rl_statusbarSelectedGridRowsNumber.Text = string.
			Format(StringTable.getTextForSystemIndexAsString(1064365175),
			rgv_mainFormData.RowCount,
			rgv_mainFormData.RowCount);
	}
	/// <summary>
	/// Reverse of _functionSelectNetworkComponent: calls ShowGroup, unbinds the grid and disables
	/// the selection-only controls.
	/// </summary>
	private void _functionUnselectNetworkComponent(
	VertexGroup natii_comboSelectedItem)
	{
		natii_comboSelectedItem.ShowGroup();
		rgv_mainFormData.DataSource = null;
		rrb_menuHomeViewSnapshotComponent.Enabled = false;
		rrg_menuHomeOrderComponents.Enabled = false;
		rl_statusbarSelectedComponentNumber.Text = string.Empty;
		rl_statusbarSelectedGridRowsNumber.Text = string.Empty;
	}
	/// <summary>
	/// Renders the graph at the control's current size to PNG, puts the image on a new worksheet,
	/// and exports the selected component's table together with that workbook into the loaded
	/// folder, named after the table. The button is enabled only while a component is selected.
	/// </summary>
	private void _eventHandlerNetworkSnapshotComponentClicked(
		object sender,
		EventArgs e)
	{
		Bitmap graphImage = _networkViz.CopyGraphToBitmap(
			(int)_networkViz.ActualWidth,
			(int)_networkViz.ActualHeight);
		MemoryStream graphImageStream = new MemoryStream();
		graphImage.Save(graphImageStream, ImageFormat.Png);
		Excel.ExcelFile dataToBeExported = new Excel.ExcelFile();
		dataToBeExported.Worksheets
			.Add(StringTable.getTextForSystemIndexAsString(1064344169))
			.Pictures.Add(graphImageStream, Excel.ExcelPictureFormat.Png,
				StringTable.getTextForSystemIndexAsString(1064344189),
				graphImage.Width, graphImage.Height, Excel.LengthUnit.Pixel);
		VertexGroup selectedComponent =
			(VertexGroup)tree_mainFormComponents.SelectedNode.Tag;
		string exportPath = Path.Combine(rl_statusbarCurrentFile.Text,
			selectedComponent.GetTable().TableName);
		SpreadsheetExporter.ExportTables(
			new DataTable[] { selectedComponent.GetTable() },
			ExportFormat.Xlsx, exportPath, true, true, dataToBeExported);
	}
	/// <summary>
	/// Asks for a target folder, then hands the checked components' tables and a callback to the
	/// export dialog. The callback writes a summary sheet: row 0 holds two styled headers; each
	/// following row holds a component's table name in column 0 and its vertex names from column 1
	/// onward, with dirty vertices in red.
	/// </summary>
	private void _eventHandlerNetworkExportSelectedComponentsClicked(
		object sender,
		EventArgs e)
	{
		string passArgument1;
		if (!PathHelper.TryGetExportFolder(rl_statusbarCurrentFile.Text,
			StringTable.getTextForSystemIndexAsString(1064344450),
			out passArgument1))
			return;
		List<DataTable> checkedTables = tree_mainFormComponents.CheckedNodes
			.Where(item => item.Tag != null)
			.Select(item => ((VertexGroup)item.Tag).GetTable())
			.ToList();
		ExcelExportDialog exportDialog = new ExcelExportDialog(
			new ImportBatch
			{
				Tables = checkedTables,
				Title = StringTable.getTextForSystemIndexAsString(1064345595),
				Source = passArgument1,
				Target = StringTable.getTextForSystemIndexAsString(1064344487)
			},
			() =>
			{
				Excel.ExcelFile dataToBeExported = new Excel.ExcelFile();
				Excel.ExcelWorksheet dataToBeExportedWS = dataToBeExported
					.Worksheets.Add(StringTable
					.getTextForSystemIndexAsString(1064365293));
				var setHeaderCellStyle = new Excel.CellStyle();
				setHeaderCellStyle.HorizontalAlignment =
					Excel.HorizontalAlignmentStyle.Center;
				setHeaderCellStyle.VerticalAlignment =
					Excel.VerticalAlignmentStyle.Top;
				setHeaderCellStyle.FillPattern.SetSolid(System.Drawing.Color
					.Yellow);
				setHeaderCellStyle.Font.Color = System.Drawing.Color.Black;
				setHeaderCellStyle.Font.Weight =
					Excel.ExcelFont.BoldWeight;
				setHeaderCellStyle.Borders.SetBorders(
					Excel.MultipleBorders.Outside,
					System.Drawing.Color.Black,
					Excel.LineStyle.Thin);
				dataToBeExportedWS.Cells[0, 0].Value =
					StringTable.getTextForSystemIndexAsString(1064345595);
				dataToBeExportedWS.Cells[0, 0].Style = setHeaderCellStyle;
				dataToBeExportedWS.Cells[0, 1].Value =
					StringTable.getTextForSystemIndexAsString(1064345359);
				dataToBeExportedWS.Cells[0, 1].Style = setHeaderCellStyle;
				int networkVisualizationTableCcly = 1;
				foreach (RadTreeNode checkedNode in tree_mainFormComponents
					.CheckedNodes.Where(item => item.Tag != null))
				{
					VertexGroup checkedComponent = (VertexGroup)checkedNode.Tag;
					int vertexColumn = 1;
					for (int i = 0; i < checkedComponent.Vertices.Length; i++)
					{
						IVertex componentVertex = checkedComponent.Vertices[i];
						dataToBeExportedWS.Cells[networkVisualizationTableCcly, 0]
							.Value = checkedComponent.GetTable().TableName;
						dataToBeExportedWS.Cells[networkVisualizationTableCcly, vertexColumn]
							.Value = componentVertex.Name;
						if (((NodeState)componentVertex.Tag).IsDirty)
						{
							dataToBeExportedWS.Cells[networkVisualizationTableCcly, vertexColumn]
								.Style.Font.Color =
								Excel.SpreadsheetColor.FromName(Excel.ColorName.Red);
						}
						vertexColumn++;
					}
					networkVisualizationTableCcly++;
				}
				dataToBeExportedWS.Columns[0].AutoFit();
				dataToBeExportedWS.Columns[1].AutoFit();
				// The header row is 35 pixels tall, converted to twips because the row height is
				// stored in twips.
				dataToBeExportedWS.Rows[0].Height =
					(int)Excel.LengthUnitConverter.Convert(
						35d, Excel.LengthUnit.Pixel, Excel.LengthUnit.Twip);
				SpreadsheetExporter.SuppressErrorsInUsedRange(
					dataToBeExportedWS);
				dataToBeExported.Save(Path.Combine(passArgument1,
					StringTable.getTextForSystemIndexAsString(1064345361)));
			});
		try { exportDialog.ShowDialog(); }
		finally { exportDialog.Dispose(); }
	}
	/// <summary>
	/// Applies the chosen layout and redraws. It does nothing while no item is selected (position
	/// -1) or while a layout is still running.
	/// </summary>
	private void _eventHandlerNetworkVizDataChanged(
	object sender,
	PositionChangedEventArgs e)
	{
		if (e.Position != -1 &&
				   _networkViz.IsLayingOutGraph == false)
		{
			_networkViz.Layout =
				(ILayout)rddlb_menuHomeOrderComponentsLayout.SelectedValue;
			_networkViz.DrawGraph(true);
		}
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) components.Dispose();
		base.Dispose(disposing);
	}
	/// <summary>
	/// Same test as the same-group filter, but it accepts a pair only when both keys have groups
	/// and the groups differ; used by the duplicate tool.
	/// </summary>
	private bool _functionRowsInDifferentGroups(
		DataRow rowJProlix,
		DataRow rowJBlithe)
	{
		string firstKey = (string)rowJProlix[
			StringTable.getTextForSystemIndexAsString(1064363854)];
		string secondKey = (string)rowJBlithe[
			StringTable.getTextForSystemIndexAsString(1064363854)];
		return AppLimits.CurrentPairing.GroupByName
				.TryGetValue(firstKey, out _networkTableNameA)
			&& AppLimits.CurrentPairing.GroupByName
				.TryGetValue(secondKey, out _networkTableNameB)
			&& _networkTableNameA != _networkTableNameB;
	}
	#region Component Designer generated code
	/// <summary>
	/// Builds the ribbon, status bar, split panels, tree, graph host and grid, and wires their
	/// events. Handlers defined inline here: the tampering tool runs the lookup with no filter; the
	/// duplicate tool needs at least two group entries with members; the textbox enables Search and
	/// Reset only when not empty; the checkbox sets flagged-only mode; the grid shows filtered and
	/// total row counts; the status button opens the loaded folder; and closing the form asks for
	/// confirmation while data is loaded.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources =
			new ComponentResourceManager(typeof(GraphExplorerForm));
		this.rrb_menubar = new RadRibbonBar();
		this.rt_menubarHome = new RibbonTab();
		this.rrg_menuHomeImportExport = new RadRibbonBarGroup();
		this.rrb_menuHomeImport = new RadSplitButtonElement();
		this.rrb_menuHomeCloseFile = new RadButtonElement();
		this.rrg_menuHomeNetwork = new RadRibbonBarGroup();
		this.rrb_menuHomeNetworkCurateEntities = new RadButtonElement();
		this.rrg_menuHomeView = new RadRibbonBarGroup();
		this.rrb_menuHomeViewSnapshotComponent = new RadButtonElement();
		this.rrb_menuHomeExportSelectedComponent = new RadButtonElement();
		this.rrg_menuHomeTools = new RadRibbonBarGroup();
		this.rrb_menuHomeToolsVertexSummary = new RadButtonElement();
		this.rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis =
			new RadButtonElement();
		this.rrb_menuHomeToolsCCLCoverageTidyRecords = new RadButtonElement();
		this.rrb_menuHomeToolsDuplicatePermutationTool = new RadButtonElement();
		this.rrg_menuHomeOrderComponents = new RadRibbonBarGroup();
		this.rddlb_menuHomeOrderComponentsLayout = new RadDropDownListElement();
		this.rrg_menuHomeHelpAbout = new RadRibbonBarGroup();
		this.rrb_menuHomeHelpAbout = new RadButtonElement();
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb = new RadGroupBox();
		this.radSeparator1 = new RadSeparator();
		this.rcb_menuHomeViewShowComponentsSmallerThanAThreshold =
			new RadCheckBox();
		this.rrb_menuHomeToolsSearchVertexNameOrGuidResetButton =
			new RadButton();
		this.rrl_menuHomeToolsSearchVertexNameOrGuidTitle = new RadLabel();
		this.rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton =
			new RadButton();
		this.rtb_menuHomeToolsSearchVertexNameOrGuidTextbox = new RadTextBox();
		this.rss_statusbar = new RadStatusStrip();
		this.rb_statusbarOpenFolder = new RadButtonElement();
		this.rl_statusbarCurrentFile = new RadLabelElement();
		this.commandBarSeparator1 = new CommandBarSeparator();
		this.rl_statusbarTotalRecords = new RadLabelElement();
		this.rl_statusbarTotalRecordsNumber = new RadLabelElement();
		this.commandBarSeparator2 = new CommandBarSeparator();
		this.rl_statusbarFilteredComponents = new RadLabelElement();
		this.rl_statusbarFilteredComponentsNumber = new RadLabelElement();
		this.commandBarSeparator3 = new CommandBarSeparator();
		this.rl_statusbarSelectedComponent = new RadLabelElement();
		this.rl_statusbarSelectedComponentNumber = new RadLabelElement();
		this.commandBarSeparator4 = new CommandBarSeparator();
		this.rl_statusbarSelectedGridRows = new RadLabelElement();
		this.rl_statusbarSelectedGridRowsNumber = new RadLabelElement();
		this.panel_mainFormElementHostParent = new System.Windows.Forms.Panel();
		this.rsc_mainForm = new RadSplitContainer();
		this.panel_mainFormSplitPanelTop = new SplitPanel();
		this.rsc_mainFormTopBottom = new RadSplitContainer();
		this.panel_mainFormSplitPanelLeft = new SplitPanel();
		this.tree_mainFormComponents = new RadTreeView();
		this.panel_mainFormSplitPanelRight = new SplitPanel();
		this.host_mainFormElementHostNetworkVisualization =
			new System.Windows.Forms.Integration.ElementHost();
		this.panel_mainFormSplitPanelBottom = new SplitPanel();
		this.rgv_mainFormData = new RadGridView();
		((System.ComponentModel.ISupportInitialize)(this.rrb_menubar)).
			BeginInit();
		this.rrb_menubar.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)
			(this.rddlb_menuHomeOrderComponentsLayout)).BeginInit();
		((System.ComponentModel.ISupportInitialize)
			(this.rgb_menuHomeToolsSearchVertexNameOrGuidGb)).BeginInit();
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).
			BeginInit();
		((System.ComponentModel.ISupportInitialize)
			(this.rcb_menuHomeViewShowComponentsSmallerThanAThreshold)).
			BeginInit();
		((System.ComponentModel.ISupportInitialize)
			(this.rrb_menuHomeToolsSearchVertexNameOrGuidResetButton)).
			BeginInit();
		((System.ComponentModel.ISupportInitialize)
			(this.rrl_menuHomeToolsSearchVertexNameOrGuidTitle)).BeginInit();
		((System.ComponentModel.ISupportInitialize)
			(this.rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton)).BeginInit();
		((System.ComponentModel.ISupportInitialize)
			(this.rtb_menuHomeToolsSearchVertexNameOrGuidTextbox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.rss_statusbar)).
			BeginInit();
		this.panel_mainFormElementHostParent.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.rsc_mainForm)).
			BeginInit();
		this.rsc_mainForm.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)
			(this.panel_mainFormSplitPanelTop)).BeginInit();
		this.panel_mainFormSplitPanelTop.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.rsc_mainFormTopBottom)).
			BeginInit();
		this.rsc_mainFormTopBottom.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)
			(this.panel_mainFormSplitPanelLeft)).BeginInit();
		this.panel_mainFormSplitPanelLeft.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)
			(this.tree_mainFormComponents)).BeginInit();
		((System.ComponentModel.ISupportInitialize)
			(this.panel_mainFormSplitPanelRight)).BeginInit();
		this.panel_mainFormSplitPanelRight.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)
			(this.panel_mainFormSplitPanelBottom)).BeginInit();
		this.panel_mainFormSplitPanelBottom.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.rgv_mainFormData)).
			BeginInit();
		((System.ComponentModel.ISupportInitialize)
			(this.rgv_mainFormData.MasterTemplate)).BeginInit();
		((System.ComponentModel.ISupportInitialize)this).BeginInit();
		this.SuspendLayout();
		// 
		// rrb_menubar
		// 
		this.rrb_menubar.CommandTabs.AddRange(new
		RadItem[] {
			this.rt_menubarHome});
		this.rrb_menubar.Controls.Add(this.rgb_menuHomeToolsSearchVertexNameOrGuidGb);
		this.rrb_menubar.Location = new System.Drawing.Point(0, 0);
		this.rrb_menubar.Name =
			StringTable.getTextForSystemIndexAsString(1064344501);
		this.rrb_menubar.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
		this.rrb_menubar.Size = new System.Drawing.Size(1272, 169);
		this.rrb_menubar.StartButtonImage = null;
		this.rrb_menubar.TabIndex = 0;
		this.rrb_menubar.Text =
			StringTable.getTextForSystemIndexAsString(1064345388);
		// 
		// rt_menubarHome
		// 
		this.rt_menubarHome.IsSelected = true;
		this.rt_menubarHome.Items.AddRange(new
		RadItem[] {
			this.rrg_menuHomeImportExport,
			this.rrg_menuHomeNetwork,
			this.rrg_menuHomeView,
			this.rrg_menuHomeTools,
			this.rrg_menuHomeOrderComponents,
			this.rrg_menuHomeHelpAbout});
		this.rt_menubarHome.Name =
			StringTable.getTextForSystemIndexAsString(1064344513);
		this.rt_menubarHome.Text =
		StringTable.getTextForSystemIndexAsString(1064344541);
		this.rt_menubarHome.UseMnemonic = false;
		// 
		// rrg_menuHomeImportExport
		// 
		this.rrg_menuHomeImportExport.Items.AddRange(new RadItem[]
			{
				this.rrb_menuHomeImport,
				this.rrb_menuHomeCloseFile
	 });
		this.rrg_menuHomeImportExport.Name =
			StringTable.getTextForSystemIndexAsString(1064344544);
		this.rrg_menuHomeImportExport.Text =
			StringTable.getTextForSystemIndexAsString(1064344324);
		// 
		// rrb_menuHomeImport
		// 
		this.rrb_menuHomeImport.ArrowButtonMinSize = new System.Drawing.Size(12,
			12);
		this.rrb_menuHomeImport.DefaultItem = null;
		this.rrb_menuHomeImport.DropDownDirection =
			Telerik.WinControls.UI.RadDirection.Down;
		this.rrb_menuHomeImport.ExpandArrowButton = false;
		this.rrb_menuHomeImport.Image =
			((System.Drawing.Image)(resources.GetObject(
				StringTable.getTextForSystemIndexAsString(1064344331))));
		this.rrb_menuHomeImport.ImageAlignment =
			System.Drawing.ContentAlignment.TopCenter;
		this.rrb_menuHomeImport.Name =
			StringTable.getTextForSystemIndexAsString(1064344355);
		this.rrb_menuHomeImport.Text =
			StringTable.getTextForSystemIndexAsString(1064344369);
		this.rrb_menuHomeImport.TextAlignment =
		System.Drawing.ContentAlignment.BottomCenter;
		this.rrb_menuHomeImport.TextImageRelation =
			System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.rrb_menuHomeImport.ToolTipText =
			StringTable.getTextForSystemIndexAsString(1064344388);
		// 
		// rrb_menuHomeCloseFile
		// 
		this.rrb_menuHomeCloseFile.Enabled = false;
		this.rrb_menuHomeCloseFile.Image =
		((System.Drawing.Image)(resources.GetObject(
			StringTable.getTextForSystemIndexAsString(1064344404))));
		this.rrb_menuHomeCloseFile.ImageAlignment =
			System.Drawing.ContentAlignment.TopCenter;
		this.rrb_menuHomeCloseFile.Name =
			StringTable.getTextForSystemIndexAsString(1064344429);
		this.rrb_menuHomeCloseFile.Text =
			StringTable.getTextForSystemIndexAsString(1064344440);
		this.rrb_menuHomeCloseFile.TextAlignment =
			System.Drawing.ContentAlignment.BottomCenter;
		this.rrb_menuHomeCloseFile.TextImageRelation =
			System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.rrb_menuHomeCloseFile.ToolTipText =
			StringTable.getTextForSystemIndexAsString(1064342668);
		this.rrb_menuHomeCloseFile.Click +=
		 new EventHandler(_eventHandlerNetworkCloseCurrentDataFile);
		// 
		// rrg_menuHomeNetwork
		// 
		this.rrg_menuHomeNetwork.Enabled = false;
		this.rrg_menuHomeNetwork.Items.AddRange(new RadItem[]
			{
				this.rrb_menuHomeNetworkCurateEntities
			});
		this.rrg_menuHomeNetwork.Name =
			StringTable.getTextForSystemIndexAsString(1064342685);
		this.rrg_menuHomeNetwork.Text =
			StringTable.getTextForSystemIndexAsString(1064342714);
		// 
		// rrb_menuHomeNetworkCurateEntities
		// 
		this.rrb_menuHomeNetworkCurateEntities.Image =
		((System.Drawing.Image)
		(resources.GetObject(
			StringTable.getTextForSystemIndexAsString(1064342730))));
		this.rrb_menuHomeNetworkCurateEntities.ImageAlignment =
			System.Drawing.ContentAlignment.TopCenter;
		this.rrb_menuHomeNetworkCurateEntities.Name =
			StringTable.getTextForSystemIndexAsString(1064342757);
		this.rrb_menuHomeNetworkCurateEntities.Text =
			StringTable.getTextForSystemIndexAsString(1064354501);
		this.rrb_menuHomeNetworkCurateEntities.TextAlignment =
			System.Drawing.ContentAlignment.BottomCenter;
		this.rrb_menuHomeNetworkCurateEntities.TextImageRelation =
			System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.rrb_menuHomeNetworkCurateEntities.Click +=
		 new EventHandler(_eventHandlerNetworkBuildClicked);
		// 
		// rrg_menuHomeView
		// 
		this.rrg_menuHomeView.Enabled = false;
		this.rrg_menuHomeView.Items.AddRange(new RadItem[]
		  {
				this.rrb_menuHomeViewSnapshotComponent,
				this.rrb_menuHomeExportSelectedComponent
		  });
		this.rrg_menuHomeView.Name =
			StringTable.getTextForSystemIndexAsString(1064342770);
		this.rrg_menuHomeView.Text =
			StringTable.getTextForSystemIndexAsString(1064342554);
		// 
		// rrb_menuHomeViewSnapshotComponent
		// 
		this.rrb_menuHomeViewSnapshotComponent.Enabled = false;
		this.rrb_menuHomeViewSnapshotComponent.Image =
		((System.Drawing.Image)
		(resources.GetObject(
			StringTable.getTextForSystemIndexAsString(1064342579))));
		this.rrb_menuHomeViewSnapshotComponent.ImageAlignment =
			System.Drawing.ContentAlignment.TopCenter;
		this.rrb_menuHomeViewSnapshotComponent.Name =
			StringTable.getTextForSystemIndexAsString(1064342608);
		this.rrb_menuHomeViewSnapshotComponent.Text =
			StringTable.getTextForSystemIndexAsString(1064342647);
		this.rrb_menuHomeViewSnapshotComponent.TextAlignment =
			System.Drawing.ContentAlignment.BottomCenter;
		this.rrb_menuHomeViewSnapshotComponent.TextImageRelation =
			System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.rrb_menuHomeViewSnapshotComponent.Click +=
		 new EventHandler(_eventHandlerNetworkSnapshotComponentClicked);
		// 
		// rrb_menuHomeExportSelectedComponent
		// 
		this.rrb_menuHomeExportSelectedComponent.Enabled = false;
		this.rrb_menuHomeExportSelectedComponent.Image =
		((System.Drawing.Image)
		(resources.GetObject(
			StringTable.getTextForSystemIndexAsString(1064342912))));
		this.rrb_menuHomeExportSelectedComponent.ImageAlignment =
			System.Drawing.ContentAlignment.TopCenter;
		this.rrb_menuHomeExportSelectedComponent.Name =
			StringTable.getTextForSystemIndexAsString(1064342958);
		this.rrb_menuHomeExportSelectedComponent.Text =
			StringTable.getTextForSystemIndexAsString(1064342978);
		this.rrb_menuHomeExportSelectedComponent.TextAlignment =
			System.Drawing.ContentAlignment.BottomCenter;
		this.rrb_menuHomeExportSelectedComponent.TextImageRelation =
			System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.rrb_menuHomeExportSelectedComponent.Click +=
		 new EventHandler(_eventHandlerNetworkExportSelectedComponentsClicked);
		// 
		// rrg_menuHomeTools
		// 
		this.rrg_menuHomeTools.Enabled = false;
		this.rrg_menuHomeTools.Items.AddRange(new RadItem[]
		  {
				this.rrb_menuHomeToolsVertexSummary,
				this.rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis,
				this.rrb_menuHomeToolsCCLCoverageTidyRecords,
				this.rrb_menuHomeToolsDuplicatePermutationTool
		  });
		this.rrg_menuHomeTools.Name =
			StringTable.getTextForSystemIndexAsString(1064343004);
		this.rrg_menuHomeTools.Text =
			StringTable.getTextForSystemIndexAsString(1064342790);
		// 
		// rrb_menuHomeToolsVertexSummary
		// 
		this.rrb_menuHomeToolsVertexSummary.Image =
		((System.Drawing.Image)
		(resources.GetObject(
			StringTable.getTextForSystemIndexAsString(1064342800))));
		this.rrb_menuHomeToolsVertexSummary.ImageAlignment =
			System.Drawing.ContentAlignment.TopCenter;
		this.rrb_menuHomeToolsVertexSummary.Name =
			StringTable.getTextForSystemIndexAsString(1064342832);
		this.rrb_menuHomeToolsVertexSummary.Text =
			StringTable.getTextForSystemIndexAsString(1064345174);
		this.rrb_menuHomeToolsVertexSummary.TextAlignment =
			System.Drawing.ContentAlignment.BottomCenter;
		this.rrb_menuHomeToolsVertexSummary.TextImageRelation =
			System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.rrb_menuHomeToolsVertexSummary.ToolTipText =
			StringTable.getTextForSystemIndexAsString(1064342870);
		this.rrb_menuHomeToolsVertexSummary.Click +=
		 new EventHandler(_eventHandlerNetworkVertexSummaryClicked);
		// 
		// rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis
		// 
		this.rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis.AutoSize = false;
		this.rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis.Bounds =
			new Rectangle(0, 0, 75, 68);
		this.rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis.Image =
		((System.Drawing.Image)
		(resources.GetObject(
			StringTable.getTextForSystemIndexAsString(1064342895))));
		this.rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis.
			ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis.Name =
			StringTable.getTextForSystemIndexAsString(1064343176);
		this.rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis.Text =
			StringTable.getTextForSystemIndexAsString(1064343211);
		this.rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis.
			TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis.
			TextImageRelation =
			System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis.TextWrap = true;
		this.rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis.ToolTipText =
			StringTable.getTextForSystemIndexAsString(1064343227);
		this.rrb_menuHomeToolsTamperingAndAlteringRecordsAnalysis.Click +=
		 new EventHandler((sender, e) =>
		 {
			 System.Data.DataTable resultTable;
			 if (_functionVariableLookup(out resultTable, null))
			 {
				 DataTableExtensions.SetTableCaption(resultTable,
					 StringTable.getTextForSystemIndexAsString(1064343928));
				 DataTableViewForm fdr_show = new DataTableViewForm(resultTable, true);
				 try { fdr_show.ShowDialog(); }
				 finally { fdr_show.Dispose(); }
			 }
			 else
			 {
				 ApplicationUi.ShowError(
					 StringTable.getTextForSystemIndexAsString(1064344208));
			 }
			 return;
		 });
		// 
		// rrb_menuHomeToolsCCLCoverageTidyRecords
		// 
		this.rrb_menuHomeToolsCCLCoverageTidyRecords.AutoSize = false;
		this.rrb_menuHomeToolsCCLCoverageTidyRecords.Bounds =
			new Rectangle(0, 0, 75, 68);
		this.rrb_menuHomeToolsCCLCoverageTidyRecords.Image =
		((System.Drawing.Image)
		(resources.GetObject(
			StringTable.getTextForSystemIndexAsString(1064343258))));
		this.rrb_menuHomeToolsCCLCoverageTidyRecords.ImageAlignment =
			System.Drawing.ContentAlignment.TopCenter;
		this.rrb_menuHomeToolsCCLCoverageTidyRecords.Name =
			StringTable.getTextForSystemIndexAsString(1064343044);
		this.rrb_menuHomeToolsCCLCoverageTidyRecords.Text =
			StringTable.getTextForSystemIndexAsString(1064343076);
		this.rrb_menuHomeToolsCCLCoverageTidyRecords.TextAlignment =
			System.Drawing.ContentAlignment.BottomCenter;
		this.rrb_menuHomeToolsCCLCoverageTidyRecords.TextImageRelation =
			System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.rrb_menuHomeToolsCCLCoverageTidyRecords.TextWrap = true;
		this.rrb_menuHomeToolsCCLCoverageTidyRecords.ToolTipText =
			StringTable.getTextForSystemIndexAsString(1064343093);
		this.rrb_menuHomeToolsCCLCoverageTidyRecords.Click +=
		 new EventHandler(_eventHandlerToolsSameGroupClicked);
		// 
		// rrb_menuHomeToolsDuplicatePermutationTool
		// 
		this.rrb_menuHomeToolsDuplicatePermutationTool.AutoSize = false;
		this.rrb_menuHomeToolsDuplicatePermutationTool.Bounds =
			new Rectangle(0, 0, 85, 68);
		this.rrb_menuHomeToolsDuplicatePermutationTool.Image =
		((System.Drawing.Image)
		(resources
		.GetObject(StringTable.getTextForSystemIndexAsString(1064343125))));
		this.rrb_menuHomeToolsDuplicatePermutationTool.ImageAlignment =
			System.Drawing.ContentAlignment.TopCenter;
		this.rrb_menuHomeToolsDuplicatePermutationTool.Name =
			StringTable.getTextForSystemIndexAsString(1064343160);
		this.rrb_menuHomeToolsDuplicatePermutationTool.Text =
			StringTable.getTextForSystemIndexAsString(1064343461);
		this.rrb_menuHomeToolsDuplicatePermutationTool.TextAlignment =
			System.Drawing.ContentAlignment.BottomCenter;
		this.rrb_menuHomeToolsDuplicatePermutationTool.TextImageRelation =
			System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.rrb_menuHomeToolsDuplicatePermutationTool.TextWrap = true;
		this.rrb_menuHomeToolsDuplicatePermutationTool.ToolTipText =
			StringTable.getTextForSystemIndexAsString(1064343487);
		this.rrb_menuHomeToolsDuplicatePermutationTool.Click +=
		 new EventHandler((sender, e) =>
		 {
			 if (AppLimits.CurrentPairing.Cursor.Entries.Count(
				 item => item.Members.Count != 0) < 2)
			 {
				 ApplicationUi.ShowError(
					  StringTable.getTextForSystemIndexAsString(1064344300));
				 return;
			 }
			 System.Data.DataTable resultTable;
			 if (_functionVariableLookup(out resultTable,
				 _functionRowsInDifferentGroups))
			 {
				 DataTableExtensions.SetTableCaption(resultTable,
					 StringTable.getTextForSystemIndexAsString(1064344107));
				 DataTableViewForm fdr_show = new DataTableViewForm(resultTable, true);
				 try { fdr_show.ShowDialog(); }
				 finally { fdr_show.Dispose(); }
			 }
			 else
			 {
				 ApplicationUi.ShowError(
						StringTable.getTextForSystemIndexAsString(1064344208));
			 }
			 return;
		 });
		// 
		// rrg_menuHomeOrderComponents
		// 
		this.rrg_menuHomeOrderComponents.Enabled = false;
		this.rrg_menuHomeOrderComponents.Items.AddRange(new RadItem[]
			{
				this.rddlb_menuHomeOrderComponentsLayout
			});
		this.rrg_menuHomeOrderComponents.Name =
			StringTable.getTextForSystemIndexAsString(1064343512);
		this.rrg_menuHomeOrderComponents.Text =
			StringTable.getTextForSystemIndexAsString(1064357506);
		// 
		// rddlb_menuHomeOrderComponentsLayout
		// 
		this.rddlb_menuHomeOrderComponentsLayout.ArrowButtonMinWidth = 17;
		this.rddlb_menuHomeOrderComponentsLayout.AutoCompleteAppend = null;
		this.rddlb_menuHomeOrderComponentsLayout.AutoCompleteDataSource = null;
		this.rddlb_menuHomeOrderComponentsLayout.AutoCompleteSuggest = null;
		this.rddlb_menuHomeOrderComponentsLayout.DataMember = string.Empty;
		this.rddlb_menuHomeOrderComponentsLayout.DataSource = null;
		this.rddlb_menuHomeOrderComponentsLayout.DefaultValue = null;
		this.rddlb_menuHomeOrderComponentsLayout.DisplayMember = string.Empty;
		this.rddlb_menuHomeOrderComponentsLayout.DropDownAnimationEasing =
			Telerik.WinControls.RadEasingType.InQuad;
		this.rddlb_menuHomeOrderComponentsLayout.DropDownAnimationEnabled = true;
		this.rddlb_menuHomeOrderComponentsLayout.DropDownStyle =
		Telerik.WinControls.RadDropDownStyle.DropDownList;
		this.rddlb_menuHomeOrderComponentsLayout.EditableElementText =
			StringTable.getTextForSystemIndexAsString(1064343547);
		this.rddlb_menuHomeOrderComponentsLayout.EditorElement =
			this.rddlb_menuHomeOrderComponentsLayout;
		this.rddlb_menuHomeOrderComponentsLayout.EditorManager = null;
		this.rddlb_menuHomeOrderComponentsLayout.Filter = null;
		this.rddlb_menuHomeOrderComponentsLayout.FilterExpression =
		string.Empty;
		this.rddlb_menuHomeOrderComponentsLayout.Focusable = true;
		this.rddlb_menuHomeOrderComponentsLayout.FormatString = string.Empty;
		this.rddlb_menuHomeOrderComponentsLayout.FormattingEnabled = true;
		this.rddlb_menuHomeOrderComponentsLayout.MaxDropDownItems = 0;
		this.rddlb_menuHomeOrderComponentsLayout.MaxLength = 32767;
		this.rddlb_menuHomeOrderComponentsLayout.MaxValue = null;
		this.rddlb_menuHomeOrderComponentsLayout.MinSize = new System.Drawing.
			Size(140, 0);
		this.rddlb_menuHomeOrderComponentsLayout.MinValue = null;
		this.rddlb_menuHomeOrderComponentsLayout.Name =
			StringTable.getTextForSystemIndexAsString(1064343319);
		this.rddlb_menuHomeOrderComponentsLayout.NullValue = null;
		this.rddlb_menuHomeOrderComponentsLayout.OwnerOffset = 0;
		this.rddlb_menuHomeOrderComponentsLayout.ShowImageInEditorArea = true;
		this.rddlb_menuHomeOrderComponentsLayout.SortStyle =
			Telerik.WinControls.Enumerations.SortStyle.Descending;
		this.rddlb_menuHomeOrderComponentsLayout.StretchVertically = false;
		this.rddlb_menuHomeOrderComponentsLayout.SyncSelectionWithText = false;
		this.rddlb_menuHomeOrderComponentsLayout.Value = null;
		this.rddlb_menuHomeOrderComponentsLayout.ValueMember = string.Empty;
		this.rddlb_menuHomeOrderComponentsLayout.SelectedIndexChanged +=
			_eventHandlerNetworkVizDataChanged;
		// 
		// rrg_menuHomeHelpAbout
		// 
		this.rrg_menuHomeHelpAbout.Items.AddRange(new RadItem[]
			{
				this.rrb_menuHomeHelpAbout
			});
		this.rrg_menuHomeHelpAbout.Name =
			StringTable.getTextForSystemIndexAsString(1064343338);
		this.rrg_menuHomeHelpAbout.Text =
			StringTable.getTextForSystemIndexAsString(1064363865);
		// 
		// rrb_menuHomeHelpAbout
		// 
		this.rrb_menuHomeHelpAbout.AutoSize = false;
		this.rrb_menuHomeHelpAbout.Bounds = new Rectangle(0, 0, 52, 69);
		this.rrb_menuHomeHelpAbout.DisplayStyle =
			Telerik.WinControls.DisplayStyle.Text;
		this.rrb_menuHomeHelpAbout.Image =
		((System.Drawing.Image)
		(resources.GetObject(
			StringTable.getTextForSystemIndexAsString(1064343375))));
		this.rrb_menuHomeHelpAbout.ImageAlignment =
			System.Drawing.ContentAlignment.MiddleCenter;
		this.rrb_menuHomeHelpAbout.Name =
			StringTable.getTextForSystemIndexAsString(1064343384);
		this.rrb_menuHomeHelpAbout.Text =
			StringTable.getTextForSystemIndexAsString(1064363865);
		this.rrb_menuHomeHelpAbout.TextAlignment =
			System.Drawing.ContentAlignment.MiddleCenter;
		this.rrb_menuHomeHelpAbout.TextImageRelation =
			System.Windows.Forms.TextImageRelation.Overlay;
		this.rrb_menuHomeHelpAbout.ToolTipText =
			StringTable.getTextForSystemIndexAsString(1064343403);
		this.rrb_menuHomeHelpAbout.Click +=
		 new EventHandler((sender, e) =>
		 {
			 AboutForm af_about = new AboutForm();
			 try { af_about.ShowDialog(); }
			 finally { af_about.Dispose(); }
			 return;
		 });
		// 
		// rgb_menuHomeToolsSearchVertexNameOrGuidGb
		// 
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.AccessibleRole =
			System.Windows.Forms.AccessibleRole.Grouping;
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.Anchor =
			System.Windows.Forms.AnchorStyles.Top |
			System.Windows.Forms.AnchorStyles.Right;
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.BackColor =
			System.Drawing.Color.Transparent;
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.Controls.Add(
			this.radSeparator1);
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.Controls.Add(
			this.rcb_menuHomeViewShowComponentsSmallerThanAThreshold);
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.Controls.Add(
			this
				.rrb_menuHomeToolsSearchVertexNameOrGuidResetButton);
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.Controls.Add(
			this.rrl_menuHomeToolsSearchVertexNameOrGuidTitle);
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.Controls.Add(
			this.rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton);
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.Controls.Add(
			this.rtb_menuHomeToolsSearchVertexNameOrGuidTextbox);
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.Enabled = false;
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.HeaderText =
			StringTable.getTextForSystemIndexAsString(1064341639);
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.Location = new System.
			Drawing.Point(1027, 64);
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.Name =
			StringTable.getTextForSystemIndexAsString(1064341640);
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.Size = new System.Drawing.
			Size(215, 93);
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.TabIndex = 5;
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.Text =
			StringTable.getTextForSystemIndexAsString(1064341639);
		// 
		// radSeparator1
		// 
		this.radSeparator1.Location = new System.Drawing.Point(117, 17);
		this.radSeparator1.Name =
			StringTable.getTextForSystemIndexAsString(1064345146);
		this.radSeparator1.Orientation = System.Windows.Forms.Orientation.
			Vertical;
		this.radSeparator1.Size = new System.Drawing.Size(8, 68);
		this.radSeparator1.TabIndex = 5;
		// 
		// rcb_menuHomeViewShowComponentsSmallerThanAThreshold
		// 
		this.rcb_menuHomeViewShowComponentsSmallerThanAThreshold.Location =
			new System.Drawing.Point(129, 38);
		this.rcb_menuHomeViewShowComponentsSmallerThanAThreshold.Name =
			StringTable.getTextForSystemIndexAsString(1064341664);
		this.rcb_menuHomeViewShowComponentsSmallerThanAThreshold.Size = new
			System.Drawing.Size(79, 18);
		this.rcb_menuHomeViewShowComponentsSmallerThanAThreshold.TabIndex = 0;
		this.rcb_menuHomeViewShowComponentsSmallerThanAThreshold.Text =
			StringTable.getTextForSystemIndexAsString(1064341695);
		this.rcb_menuHomeViewShowComponentsSmallerThanAThreshold.ToggleStateChanged
		+= new StateChangedEventHandler((sender, e) =>
		{
			_networkShowFlaggedOnly = e.ToggleState == ToggleState.On;
			_functionSearchNetworkCommon();
		});
		// 
		// rrb_menuHomeToolsSearchVertexNameOrGuidResetButton
		// 
		this.rrb_menuHomeToolsSearchVertexNameOrGuidResetButton.Enabled = false;
		this.rrb_menuHomeToolsSearchVertexNameOrGuidResetButton.Location = new
			System.Drawing.Point(66, 63);
		this.rrb_menuHomeToolsSearchVertexNameOrGuidResetButton.Name =
			StringTable.getTextForSystemIndexAsString(1064341706);
		this.rrb_menuHomeToolsSearchVertexNameOrGuidResetButton.Size = new
			System.Drawing.Size(45, 22);
		this.rrb_menuHomeToolsSearchVertexNameOrGuidResetButton.TabIndex = 4;
		this.rrb_menuHomeToolsSearchVertexNameOrGuidResetButton.Text =
			StringTable.getTextForSystemIndexAsString(1064362849);
		this.rrb_menuHomeToolsSearchVertexNameOrGuidResetButton.Click +=
		 new EventHandler((sender, e) =>
		 {
			 rtb_menuHomeToolsSearchVertexNameOrGuidTextbox.Text =
				string.Empty;
			 _networkSearchActive = false;
			 _functionSearchNetworkCommon();
		 });
		// 
		// rrl_menuHomeToolsSearchVertexNameOrGuidTitle
		// 
		this.rrl_menuHomeToolsSearchVertexNameOrGuidTitle.Location = new System.
			Drawing.Point(10, 17);
		this.rrl_menuHomeToolsSearchVertexNameOrGuidTitle.Name =
			StringTable.getTextForSystemIndexAsString(1064367664);
		this.rrl_menuHomeToolsSearchVertexNameOrGuidTitle.Size = new System.Drawing.
			Size(47, 18);
		this.rrl_menuHomeToolsSearchVertexNameOrGuidTitle.TabIndex = 1;
		this.rrl_menuHomeToolsSearchVertexNameOrGuidTitle.Text =
			StringTable.getTextForSystemIndexAsString(1064357233);
		// 
		// rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton
		// 
		this.rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton.Enabled = false;
		this.rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton.Location = new
			System.Drawing.Point(10, 63);
		this.rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton.Name =
			StringTable.getTextForSystemIndexAsString(1064341735);
		this.rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton.Size = new System.
			Drawing.Size(50, 22);
		this.rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton.TabIndex = 3;
		this.rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton.Text =
			StringTable.getTextForSystemIndexAsString(1064341745);
		this.rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton.Click +=
		 new EventHandler(_eventHandlerNetworkVizCommonNameOrIdSearchSearchClick);
		// 
		// rtb_menuHomeToolsSearchVertexNameOrGuidTextbox
		// 
		this.rtb_menuHomeToolsSearchVertexNameOrGuidTextbox.Location = new System.
			Drawing.Point(10, 37);
		this.rtb_menuHomeToolsSearchVertexNameOrGuidTextbox.Name =
			StringTable.getTextForSystemIndexAsString(1064365197);
		this.rtb_menuHomeToolsSearchVertexNameOrGuidTextbox.Size = new System.
			Drawing.Size(101, 20);
		this.rtb_menuHomeToolsSearchVertexNameOrGuidTextbox.TabIndex = 2;
		this.rtb_menuHomeToolsSearchVertexNameOrGuidTextbox.TextChanged +=
		 new EventHandler((send, e) =>
			 {
				 this.rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton.Enabled =
				this.rrb_menuHomeToolsSearchVertexNameOrGuidResetButton.Enabled =
				this.rtb_menuHomeToolsSearchVertexNameOrGuidTextbox.
						 TextLength != 0;
			 });
		// 
		// rss_statusbar
		// 
		this.rss_statusbar.Items.AddRange(new RadItem[]
			{
				this.rb_statusbarOpenFolder,
				this.rl_statusbarCurrentFile,
				this.commandBarSeparator1,
				this.rl_statusbarTotalRecords,
				this.rl_statusbarTotalRecordsNumber,
				this.commandBarSeparator2,
				this.rl_statusbarFilteredComponents,
				this.rl_statusbarFilteredComponentsNumber,
				this.commandBarSeparator3,
				this.rl_statusbarSelectedComponent,
				this.rl_statusbarSelectedComponentNumber,
				this.commandBarSeparator4,
				this.rl_statusbarSelectedGridRows,
				this.rl_statusbarSelectedGridRowsNumber
			});
		this.rss_statusbar.Location = new System.Drawing.Point(0, 689);
		this.rss_statusbar.Name =
			StringTable.getTextForSystemIndexAsString(1064341507);
		this.rss_statusbar.Size = new System.Drawing.Size(1272, 26);
		this.rss_statusbar.SizingGrip = false;
		this.rss_statusbar.TabIndex = 1;
		// 
		// rb_statusbarOpenFolder
		// 
		this.rb_statusbarOpenFolder.AutoSize = false;
		this.rb_statusbarOpenFolder.Bounds = new Rectangle(0, 0, 40, 18);
		this.rb_statusbarOpenFolder.DisplayStyle =
			Telerik.WinControls.DisplayStyle.Image;
		this.rb_statusbarOpenFolder.Enabled = false;
		this.rb_statusbarOpenFolder.Name =
			StringTable.getTextForSystemIndexAsString(1064341532);
		this.rss_statusbar.SetSpring(this.rb_statusbarOpenFolder, false);
		this.rb_statusbarOpenFolder.Text =
			StringTable.getTextForSystemIndexAsString(1064344369);
		this.rb_statusbarOpenFolder.Click +=
		 new EventHandler((sender, e) => {
			 System.Diagnostics.Process.Start(this.rl_statusbarCurrentFile.Text);
		 });
		// 
		// rl_statusbarCurrentFile
		// 
		this.rl_statusbarCurrentFile.Name =
			StringTable.getTextForSystemIndexAsString(1064341556);
		this.rss_statusbar.SetSpring(this.rl_statusbarCurrentFile, false);
		this.rl_statusbarCurrentFile.Text = string.Empty;
		this.rl_statusbarCurrentFile.TextWrap = true;
		// 
		// commandBarSeparator1
		// 
		this.commandBarSeparator1.Name =
			StringTable.getTextForSystemIndexAsString(1064341570);
		this.rss_statusbar.SetSpring(this.commandBarSeparator1, false);
		this.commandBarSeparator1.VisibleInOverflowMenu = false;
		// 
		// rl_statusbarTotalRecords
		// 
		this.rl_statusbarTotalRecords.Name =
			StringTable.getTextForSystemIndexAsString(1064341593);
		this.rss_statusbar.SetSpring(this.rl_statusbarTotalRecords, false);
		this.rl_statusbarTotalRecords.Text =
			StringTable.getTextForSystemIndexAsString(1064341616);
		this.rl_statusbarTotalRecords.TextWrap = true;
		// 
		// rl_statusbarTotalRecordsNumber
		// 
		this.rl_statusbarTotalRecordsNumber.Name =
			StringTable.getTextForSystemIndexAsString(1064341902);
		this.rss_statusbar.SetSpring(this.rl_statusbarTotalRecordsNumber, false);
		this.rl_statusbarTotalRecordsNumber.Text = string.Empty;
		this.rl_statusbarTotalRecordsNumber.TextWrap = true;
		// 
		// commandBarSeparator2
		// 
		this.commandBarSeparator2.Name =
			StringTable.getTextForSystemIndexAsString(1064341904);
		this.rss_statusbar.SetSpring(this.commandBarSeparator2, false);
		this.commandBarSeparator2.VisibleInOverflowMenu = false;
		// 
		// rl_statusbarFilteredComponents
		// 
		this.rl_statusbarFilteredComponents.Name =
			StringTable.getTextForSystemIndexAsString(1064341943);
		this.rss_statusbar.SetSpring(this.rl_statusbarFilteredComponents, false);
		this.rl_statusbarFilteredComponents.Text =
			StringTable.getTextForSystemIndexAsString(1064341966);
		this.rl_statusbarFilteredComponents.TextWrap = true;
		// 
		// rl_statusbarFilteredComponentsNumber
		// 
		this.rl_statusbarFilteredComponentsNumber.Name =
			StringTable.getTextForSystemIndexAsString(1064341968);
		this.rss_statusbar.SetSpring(this.rl_statusbarFilteredComponentsNumber,
			false);
		this.rl_statusbarFilteredComponentsNumber.Text = string.Empty;
		this.rl_statusbarFilteredComponentsNumber.TextWrap = true;
		// 
		// commandBarSeparator3
		// 
		this.commandBarSeparator3.Name =
			StringTable.getTextForSystemIndexAsString(1064341984);
		this.rss_statusbar.SetSpring(this.commandBarSeparator3, false);
		this.commandBarSeparator3.VisibleInOverflowMenu = false;
		// 
		// rl_statusbarSelectedComponent
		// 
		this.rl_statusbarSelectedComponent.Name =
			StringTable.getTextForSystemIndexAsString(1064341767);
		this.rss_statusbar.SetSpring(this.rl_statusbarSelectedComponent, false);
		this.rl_statusbarSelectedComponent.Text =
			StringTable.getTextForSystemIndexAsString(1064341790);
		this.rl_statusbarSelectedComponent.TextWrap = true;
		// 
		// rl_statusbarSelectedComponentNumber
		// 
		this.rl_statusbarSelectedComponentNumber.Name =
			StringTable.getTextForSystemIndexAsString(1064341793);
		this.rss_statusbar.SetSpring(this.rl_statusbarSelectedComponentNumber,
			false);
		this.rl_statusbarSelectedComponentNumber.Text = string.Empty;
		this.rl_statusbarSelectedComponentNumber.TextWrap = true;
		// 
		// commandBarSeparator4
		// 
		this.commandBarSeparator4.Name =
			StringTable.getTextForSystemIndexAsString(1064341822);
		this.rss_statusbar.SetSpring(this.commandBarSeparator4, false);
		this.commandBarSeparator4.VisibleInOverflowMenu = false;
		// 
		// rl_statusbarSelectedGridRows
		// 
		this.rl_statusbarSelectedGridRows.Name =
			StringTable.getTextForSystemIndexAsString(1064341845);
		this.rss_statusbar.SetSpring(this.rl_statusbarSelectedGridRows, false);
		this.rl_statusbarSelectedGridRows.Text =
			StringTable.getTextForSystemIndexAsString(1064341868);
		this.rl_statusbarSelectedGridRows.TextWrap = true;
		// 
		// rl_statusbarSelectedGridRowsNumber
		// 
		this.rl_statusbarSelectedGridRowsNumber.Name =
			StringTable.getTextForSystemIndexAsString(1064365085);
		this.rss_statusbar.SetSpring(this.rl_statusbarSelectedGridRowsNumber,
			false);
		this.rl_statusbarSelectedGridRowsNumber.Text = string.Empty;
		this.rl_statusbarSelectedGridRowsNumber.TextWrap = true;
		// 
		// panel_mainFormElementHostParent
		// 
		this.panel_mainFormElementHostParent.Controls.Add(this.rsc_mainForm);
		this.panel_mainFormElementHostParent.Dock = System.Windows.Forms.DockStyle.
			Fill;
		this.panel_mainFormElementHostParent.Location = new System.Drawing.Point(0,
			169);
		this.panel_mainFormElementHostParent.Name =
			StringTable.getTextForSystemIndexAsString(1064341887);
		this.panel_mainFormElementHostParent.Size = new System.Drawing.Size(1272,
			520);
		this.panel_mainFormElementHostParent.TabIndex = 2;
		// 
		// rsc_mainForm
		// 
		this.rsc_mainForm.Controls.Add(this.panel_mainFormSplitPanelTop);
		this.rsc_mainForm.Controls.Add(this.panel_mainFormSplitPanelBottom);
		this.rsc_mainForm.Dock = System.Windows.Forms.DockStyle.Fill;
		this.rsc_mainForm.Location = new System.Drawing.Point(0, 0);
		this.rsc_mainForm.Name =
			StringTable.getTextForSystemIndexAsString(1064367808);
		this.rsc_mainForm.Orientation = System.Windows.Forms.Orientation.Horizontal;
		this.rsc_mainForm.RootElement.MinSize = new System.Drawing.Size(0, 0);
		this.rsc_mainForm.Size = new System.Drawing.Size(1272, 520);
		this.rsc_mainForm.TabIndex = 0;
		this.rsc_mainForm.TabStop = false;
		// 
		// panel_mainFormSplitPanelTop
		// 
		this.panel_mainFormSplitPanelTop.Controls.Add(this.rsc_mainFormTopBottom);
		this.panel_mainFormSplitPanelTop.Location = new System.Drawing.Point(0, 0);
		this.panel_mainFormSplitPanelTop.Name =
			StringTable.getTextForSystemIndexAsString(1064367833);
		this.panel_mainFormSplitPanelTop.RootElement.MinSize =
			new System.Drawing.Size(0, 0);
		this.panel_mainFormSplitPanelTop.Size = new System.Drawing.Size(1272, 409);
		this.panel_mainFormSplitPanelTop.SizeInfo.AutoSizeScale =
			new System.Drawing.SizeF(0F, 0.2932961F);
		this.panel_mainFormSplitPanelTop.SizeInfo.SplitterCorrection =
			new System.Drawing.Size(0, 158);
		this.panel_mainFormSplitPanelTop.TabIndex = 0;
		this.panel_mainFormSplitPanelTop.TabStop = false;
		this.panel_mainFormSplitPanelTop.Text =
			StringTable.getTextForSystemIndexAsString(1064367833);
		// 
		// rsc_mainFormTopBottom
		// 
		this.rsc_mainFormTopBottom.Controls.Add(this.panel_mainFormSplitPanelLeft);
		this.rsc_mainFormTopBottom.Controls.Add(this.panel_mainFormSplitPanelRight);
		this.rsc_mainFormTopBottom.Dock = System.Windows.Forms.DockStyle.Fill;
		this.rsc_mainFormTopBottom.Location = new System.Drawing.Point(0, 0);
		this.rsc_mainFormTopBottom.Name =
			StringTable.getTextForSystemIndexAsString(1064342144);
		this.rsc_mainFormTopBottom.RootElement.MinSize =
			new System.Drawing.Size(0, 0);
		this.rsc_mainFormTopBottom.Size = new System.Drawing.Size(1272, 409);
		this.rsc_mainFormTopBottom.TabIndex = 0;
		this.rsc_mainFormTopBottom.TabStop = false;
		// 
		// panel_mainFormSplitPanelLeft
		// 
		this.panel_mainFormSplitPanelLeft.Controls.Add(this.tree_mainFormComponents);
		this.panel_mainFormSplitPanelLeft.Location = new System.Drawing.Point(0, 0);
		this.panel_mainFormSplitPanelLeft.Name =
			StringTable.getTextForSystemIndexAsString(1064342169);
		this.panel_mainFormSplitPanelLeft.RootElement.MinSize =
			new System.Drawing.Size(0, 0);
		this.panel_mainFormSplitPanelLeft.Size = new System.Drawing.Size(262, 409);
		this.panel_mainFormSplitPanelLeft.SizeInfo.AutoSizeScale =
			new System.Drawing.SizeF(-0.2934783F, 0F);
		this.panel_mainFormSplitPanelLeft.SizeInfo.SplitterCorrection =
			new System.Drawing.Size(-297, 0);
		this.panel_mainFormSplitPanelLeft.TabIndex = 0;
		this.panel_mainFormSplitPanelLeft.TabStop = false;
		this.panel_mainFormSplitPanelLeft.Text =
			StringTable.getTextForSystemIndexAsString(1064342169);
		// 
		// tree_mainFormComponents
		// 
		this.tree_mainFormComponents.CheckBoxes = true;
		this.tree_mainFormComponents.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tree_mainFormComponents.LineStyle = Telerik.WinControls.UI.
			TreeLineStyle.Solid;
		this.tree_mainFormComponents.Location = new System.Drawing.Point(0, 0);
		this.tree_mainFormComponents.Name =
			StringTable.getTextForSystemIndexAsString(1064342199);
		this.tree_mainFormComponents.ShowLines = true;
		this.tree_mainFormComponents.Size = new System.Drawing.Size(262, 409);
		this.tree_mainFormComponents.SpacingBetweenNodes = -1;
		this.tree_mainFormComponents.TabIndex = 0;
		this.tree_mainFormComponents.TriStateMode = true;
		this.tree_mainFormComponents.SelectedNodeChanging +=
		 new Telerik.WinControls.UI.RadTreeView.RadTreeViewCancelEventHandler
		 (_eventHandlerNetworkVizComponentTreeNodePreviewSelectionChanged);
		this.tree_mainFormComponents.NodeCheckedChanged +=
		 new TreeNodeCheckedEventHandler
		 (_eventHandlerNetworkVizComponentTreeNodeCheckedChanged);
		// 
		// panel_mainFormSplitPanelRight
		// 
		this.panel_mainFormSplitPanelRight.Controls.Add(this.
			host_mainFormElementHostNetworkVisualization);
		this.panel_mainFormSplitPanelRight.Location =
			new System.Drawing.Point(266, 0);
		this.panel_mainFormSplitPanelRight.Name =
			StringTable.getTextForSystemIndexAsString(1064342213);
		this.panel_mainFormSplitPanelRight.RootElement.MinSize =
			new System.Drawing.Size(0, 0);
		this.panel_mainFormSplitPanelRight.Size =
			new System.Drawing.Size(1006, 409);
		this.panel_mainFormSplitPanelRight.SizeInfo.AutoSizeScale =
			new System.Drawing.SizeF(0.2934783F, 0F);
		this.panel_mainFormSplitPanelRight.SizeInfo.SplitterCorrection =
			new System.Drawing.Size(297, 0);
		this.panel_mainFormSplitPanelRight.TabIndex = 1;
		this.panel_mainFormSplitPanelRight.TabStop = false;
		this.panel_mainFormSplitPanelRight.Text =
			StringTable.getTextForSystemIndexAsString(1064342213);
		// 
		// host_mainFormElementHostNetworkVisualization
		// 
		this.host_mainFormElementHostNetworkVisualization.Dock =
			System.Windows.Forms.DockStyle.Fill;
		this.host_mainFormElementHostNetworkVisualization.Location =
			new System.Drawing.Point(0, 0);
		this.host_mainFormElementHostNetworkVisualization.Name =
			StringTable.getTextForSystemIndexAsString(1064342227);
		this.host_mainFormElementHostNetworkVisualization.Size =
			new System.Drawing.Size(1006, 409);
		this.host_mainFormElementHostNetworkVisualization.TabIndex = 0;
		this.host_mainFormElementHostNetworkVisualization.Text =
			StringTable.getTextForSystemIndexAsString(1064342241);
		this.host_mainFormElementHostNetworkVisualization.Child = null;
		// 
		// panel_mainFormSplitPanelBottom
		// 
		this.panel_mainFormSplitPanelBottom.Controls.Add(this.rgv_mainFormData);
		this.panel_mainFormSplitPanelBottom.Location =
			new System.Drawing.Point(0, 413);
		this.panel_mainFormSplitPanelBottom.Name =
			StringTable.getTextForSystemIndexAsString(1064367618);
		this.panel_mainFormSplitPanelBottom.RootElement.MinSize =
			new System.Drawing.Size(0, 0);
		this.panel_mainFormSplitPanelBottom.Size =
			new System.Drawing.Size(1272, 107);
		this.panel_mainFormSplitPanelBottom.SizeInfo.AutoSizeScale =
			new System.Drawing.SizeF(0F, -0.2932961F);
		this.panel_mainFormSplitPanelBottom.SizeInfo.SplitterCorrection =
			new System.Drawing.Size(0, -158);
		this.panel_mainFormSplitPanelBottom.TabIndex = 1;
		this.panel_mainFormSplitPanelBottom.TabStop = false;
		this.panel_mainFormSplitPanelBottom.Text =
			StringTable.getTextForSystemIndexAsString(1064367618);
		// 
		// rgv_mainFormData
		// 
		this.rgv_mainFormData.Dock = System.Windows.Forms.DockStyle.Fill;
		this.rgv_mainFormData.Location = new System.Drawing.Point(0, 0);
		this.rgv_mainFormData.Name =
			StringTable.getTextForSystemIndexAsString(1064365078);
		this.rgv_mainFormData.Size = new System.Drawing.Size(1272, 107);
		this.rgv_mainFormData.TabIndex = 0;
		this.rgv_mainFormData.FilterChanged +=
		 new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler((sender, e) => {
			 this.rl_statusbarSelectedGridRowsNumber.Text = string.Format(StringTable
			 .getTextForSystemIndexAsString(1064365175),
																	rgv_mainFormData
																	.ChildRows.Count, rgv_mainFormData.RowCount);
		 });
		// 
		// GraphExplorerForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(1272, 715);
		this.Controls.Add(this.panel_mainFormElementHostParent);
		this.Controls.Add(this.rss_statusbar);
		this.Controls.Add(this.rrb_menubar);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(
			StringTable.getTextForSystemIndexAsString(1064342268))));
		this.Name = StringTable.getTextForSystemIndexAsString(1064342029);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringTable.getTextForSystemIndexAsString(1064345388);
		this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		this.FormClosing +=
		 new System.Windows.Forms.FormClosingEventHandler((sender, e) => {
			 if (this.rrb_menuHomeCloseFile.Enabled)
			 {
				 e.Cancel = MessageBox.Show(StringTable
			 .getTextForSystemIndexAsString(1064345439),
			 StringTable
			 .getTextForSystemIndexAsString(1064345388),
			 MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation,
			 MessageBoxDefaultButton.Button1) != DialogResult.OK;
			 }
		 });
		this.Load += new EventHandler(main_Load);
		((System.ComponentModel.ISupportInitialize)(this.rrb_menubar)).EndInit();
		this.rrb_menubar.ResumeLayout(false);
		this.rrb_menubar.PerformLayout();
		((System.ComponentModel.ISupportInitialize)
		(this.rddlb_menuHomeOrderComponentsLayout)).EndInit();
		((System.ComponentModel.ISupportInitialize)
		(this.rgb_menuHomeToolsSearchVertexNameOrGuidGb)).EndInit();
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.ResumeLayout(false);
		this.rgb_menuHomeToolsSearchVertexNameOrGuidGb.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).EndInit();
		((System.ComponentModel.ISupportInitialize)
		(this.rcb_menuHomeViewShowComponentsSmallerThanAThreshold)).EndInit();
		((System.ComponentModel.ISupportInitialize)
		(this.rrb_menuHomeToolsSearchVertexNameOrGuidResetButton)).EndInit();
		((System.ComponentModel.ISupportInitialize)
		(this.rrl_menuHomeToolsSearchVertexNameOrGuidTitle)).EndInit();
		((System.ComponentModel.ISupportInitialize)
		(this.rrb_menuHomeToolsSearchVertexNameOrGuidSearchButton)).EndInit();
		((System.ComponentModel.ISupportInitialize)
		(this.rtb_menuHomeToolsSearchVertexNameOrGuidTextbox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.rss_statusbar)).EndInit();
		this.panel_mainFormElementHostParent.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.rsc_mainForm)).EndInit();
		this.rsc_mainForm.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)
		(this.panel_mainFormSplitPanelTop)).EndInit();
		this.panel_mainFormSplitPanelTop.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.rsc_mainFormTopBottom)).
			EndInit();
		this.rsc_mainFormTopBottom.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)
		(this.panel_mainFormSplitPanelLeft)).EndInit();
		this.panel_mainFormSplitPanelLeft.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)
		(this.tree_mainFormComponents)).EndInit();
		((System.ComponentModel.ISupportInitialize)
		(this.panel_mainFormSplitPanelRight)).EndInit();
		this.panel_mainFormSplitPanelRight.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)
		(this.panel_mainFormSplitPanelBottom)).EndInit();
		this.panel_mainFormSplitPanelBottom.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)
		(this.rgv_mainFormData.MasterTemplate)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.rgv_mainFormData)).
			EndInit();
		((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
