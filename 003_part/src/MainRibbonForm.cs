/*
 * Drives the main window of a tool that queries a cell ID database in SQLite and shows the matches
 * in a grid. The designer's Load handler calls LoadSettings to choose the Maps API key and creates
 * AppState.FilterForm, which MapGroup_Click later fills with tower statistics before it switches
 * the ribbon into query mode and clicks the query button. That button's handler calls
 * GetResultSet, which fills a table shaped by CreateResultSetTemplate. ClearGroup_Click returns
 * the ribbon to its start state, and AppState carries the selected cell, RAT, key and filter
 * dialog between these handlers.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using PhoneNumbers;
using GMap.NET;
using System.Diagnostics;
using System.IO;
using SharpConfig;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Security.AccessControl;
using System.Data.SQLite;

public sealed partial class MainRibbonForm : RadRibbonForm
{
    /// <summary>
    /// Row cap for one query: GetResultSet stops at this count and reports it through
    /// exceedRowCountLimit, and the query handler quotes the number in its warning.
    /// </summary>
    const int MaxCellCountPerQuery = 500;

    public MainRibbonForm() { InitializeComponent(); }

    #region Methods

    /// <summary>
    /// A key from the settings file wins if its format is valid, and the built-in key is used
    /// otherwise; if neither is valid, GoogleMapsApiKey keeps its earlier value.
    /// </summary>
    void LoadSettings()
    {
        string key = string.Empty;
        var defaultKey = AppDefaults.ApiKey;
        if (File.Exists(Paths.UserSettings))
        {
            // Any failure here leaves key empty. If the key lookup throws, the splitter layout is
            // not read either, because it comes later.
            try
            {
                var doc = Configuration.LoadFromFile(Paths.UserSettings);

                key = doc[ResourceStrings.Get(1925091521)][ResourceStrings.Get(1925106239)].StringValue;

                // The layout section is optional; when it is absent, the AppState splitter values
                // stay unchanged.
                if (doc.Contains(ResourceStrings.Get(1925106418)))
                {
                    var section = doc[ResourceStrings.Get(1925106418)];
                    AppState.SplitterHasMoved = section[ResourceStrings.Get(1925106190)].BoolValue;
                    AppState.SplitterDistance = section[ResourceStrings.Get(1925106209)].IntValue;
                    AppState.SplitterPanel1MinSize = section[ResourceStrings.Get(1925106226)].IntValue;
                }
            }
            catch
            {
                // Perhaps the file could not be read.
            }
        }

        // If a valid key was found in the settings file use it,
        // otherwise use the built-in key.
        if (ConfigValidator.HasValidKeyFormat(key, out AppState.ApiKeyVersion))
        {
            AppState.GoogleMapsApiKey = key;
            return;
        }

        // Reached when the file key is empty or invalid. ApiKeyVersion is written again by this
        // call whatever the first call stored.
        if (ConfigValidator.HasValidKeyFormat(defaultKey, out AppState.ApiKeyVersion))
        {
            AppState.GoogleMapsApiKey = defaultKey;
        }
    }

    void MapGroup_Click(object sender, EventArgs e)
    {
        // Mapping is refused while no API key has been set.
        if (AppState.GoogleMapsApiKey == string.Empty)
        {
            MessageNotifier.ShowWarning(ResourceStrings.Get(1925106259));
            return;
        }

        using (var sourceForm = new SourceSelectionForm())
        {
            if (sourceForm.ShowDialog() == DialogResult.OK)
            {
                // Joins the formatted cell ID, a separator and the RAT label. The result is shown
                // in the status bar and appended to the filter dialog title.
                string cellIdentity = ValueFormatter.FormatCellId(AppState.SelectedCellId) + ResourceStrings.Get(1925089408)
                                      + LabelFormatter.FormatRat(AppState.SelectedRat);
                cellIdentitySingleCell.Text = cellIdentity;
                AppState.FilterForm.Text = ResourceStrings.Get(1925106573) + cellIdentity;

                // Calculate number of active and inactive cells
                QueryExecutor.GetTowerStats(AppState.SelectedCellId, AppState.SelectedRat, out QueryResult towerStats);

                cellAndTowerStats.Text = string.Format(
                    ResourceStrings.Get(1925106589), towerStats.ActiveCellCount,
                    towerStats.InactiveCellCount);

                // The lead box gets the active count and the middle box the inactive count.
                AppState.FilterForm.towerLeadBox.Text = towerStats.ActiveCellCount.ToString();
                AppState.FilterForm.towerMiddleBox.Text = towerStats.InactiveCellCount.ToString();
                // For RAT 16 the CID item is disabled and the tower label is shown; for any other
                // RAT both are reversed, so earlier selections leave no trace.
                if (AppState.SelectedRat == 16)
                {
                    AppState.FilterForm.m_ci_CidItem.Enabled = false;
                    AppState.FilterForm.towerIconLabel.Visible = true;
                    AppState.FilterForm.towerIconLabel.Text = ResourceStrings.Get(1925106607);
                }
                else
                {
                    AppState.FilterForm.m_ci_CidItem.Enabled = true;
                    AppState.FilterForm.towerIconLabel.Visible = false;
                }

                AppState.FilterForm.ClearInputs();

                // Enables the query button and then clicks it, so the filter dialog opens straight
                // after a source is chosen.
                SetQueryButtons(true);
                RadQueryWithParams.PerformClick();
            }
        }
    }

    /// <summary>
    /// Restores the ribbon to its designer defaults and empties the grid and the status labels.
    /// </summary>
    void ClearGroup_Click(object sender, EventArgs e)
    {
        SetQueryButtons(false);
        RadViewInGoogleMap.Enabled = false;
        RadMapResult.Enabled = false;

        CellIDGrid.DataSource = null;
        cellIdentitySingleCell.Text = string.Empty;
        cellAndTowerStats.Text = string.Empty;
        ResultCountLabel.Text = string.Empty;
    }

    /// <summary>
    /// Appends the caller's where clause to a fixed query text and reads the results into a fresh
    /// template table. The query handler calls this twice when OnSameTower is set.
    /// </summary>
    void GetResultSet(string sqlWhereClause, out DataTable dataTable, out bool exceedRowCountLimit)
    {
        dataTable = CreateResultSetTemplate();
        exceedRowCountLimit = false;

        // Computed once before the loop, because the selected RAT stays the same while rows are
        // read.
        bool isWCDMA = AppState.SelectedRat == 16;

        Cursor.Current = Cursors.WaitCursor;
        using (var conn = new SQLiteConnection(Database.GetConnectionString(AppState.DatabasePath)))
        {
            conn.Open();

            using (var command = new SQLiteCommand(ResourceStrings.Get(1925106513) + sqlWhereClause, conn))
            {
                var reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Stop reading if this threshold is reached
                        if (dataTable.Rows.Count == MaxCellCountPerQuery)
                        {
                            exceedRowCountLimit = true;
                            break;
                        }

                        int ratId = reader.GetInt32(0); // RAT
                        string ratString = RecordTypeNames.GetName(ratId);

                        long cid = reader.GetInt64(2);  // Cell ID (CID, SCID or ECID)
                        string cidString;
                        // In WCDMA mode a row with RAT 3 uses one format and every other RAT uses
                        // the second; outside that mode the CID is plain decimal.
                        if (isWCDMA)
                        {
                            cidString = ratId == 3
                                ? string.Format(ResourceStrings.Get(1925105821), cid)
                                : string.Format(ResourceStrings.Get(1925107268), cid);
                        }
                        else
                        {
                            cidString = cid.ToString();
                        }

                        // Reader ordinals 0 to 6 fill the template columns in the same order: RAT
                        // name, int, CID text, string, two doubles, int.
                        dataTable.Rows.Add(ratString, reader.GetInt32(1), cidString, reader.GetString(3),
                                        reader.GetDouble(4), reader.GetDouble(5), reader.GetInt32(6));
                    }
                }
            }
        }

        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Seven columns. Indices 4 and 5 are the doubles read back as latitude and longitude, and
    /// column 0 is the sort key used by the query handler.
    /// </summary>
    DataTable CreateResultSetTemplate()
    {
        var dt = new DataTable();
        dt.Columns.AddRange(new[] { new DataColumn(ResourceStrings.Get(1925094544)), new DataColumn(ResourceStrings.Get(1925105838), typeof(int)),
        new DataColumn(ResourceStrings.Get(1925105844)), new DataColumn(ResourceStrings.Get(1925089962)), new DataColumn(ResourceStrings.Get(1925107295), typeof(double)),
        new DataColumn(ResourceStrings.Get(1925107301), typeof(double)), new DataColumn(ResourceStrings.Get(1925105862), typeof(int)) });
        
        // Passes the RAT name column and the CID text column as key indices.
        ColumnConfigurator.SetPrimaryKeys(dt.Columns, new[] { 0, 2 });

        return dt;
    }

    /// <summary>
    /// This validator accepts only key versions of 2403 or higher, which is stricter than
    /// LoadSettings. The file path, section and setting name match the ones LoadSettings reads.
    /// </summary>
    void SingleCellGroup_Click(object sender, EventArgs e)
    {
        var settings = new SettingsEditor(ResourceStrings.Get(1925105769))
        {
            Value = AppState.GoogleMapsApiKey,
            Validator = s => ConfigValidator.HasValidKeyFormat(s, out int keyVersion) && keyVersion >= 2403,
            FilePath = Paths.UserSettings,
            SectionName = ResourceStrings.Get(1925091521),
            SettingName = ResourceStrings.Get(1925106239)
        };

        using (var form = new SettingsDialog(settings))
        {
            if (form.ShowDialog() == DialogResult.OK)
            {
                AppState.GoogleMapsApiKey = settings.Value;
                // The result is ignored; the call only refreshes ApiKeyVersion.
                ConfigValidator.HasValidKeyFormat(settings.Value, out AppState.ApiKeyVersion);

                MessageNotifier.ShowInfo(ResourceStrings.Get(1925106048));
            }
        }
    }

    void AboutMenuGroup_Click(object sender, EventArgs e)
    {
        using (var form = new AboutForm())
            form.ShowDialog();
    }

    /// <summary>
    /// True disables Get Map and the settings button and enables Reset and the query button; false
    /// does the reverse.
    /// </summary>
    void SetQueryButtons(bool querying)
    {
        buttonMap.Enabled = !querying;
        buttonClear.Enabled = querying;
        RadQueryWithParams.Enabled = querying;
        SingleCellGroup.Enabled = !querying;
    }

    #region Result set methods

    void SubmitDataGroup_Click(object sender, EventArgs e)
    {
        // Takes the grid's output rows, drops one column and opens a report titled with the
        // current date.
        GridHelper.GetOutputData(CellIDGrid, out DataTable dt, true);
        RowConverter.RemoveColumns(dt, ResourceStrings.Get(1925105724));

        DataTable[] tables = new DataTable[] { dt };
        using (var form = new ReportForm(ResourceStrings.Get(1925105745) + DateFormatter.Format(DateTime.Now) + ResourceStrings.Get(1925093251), tables))
                form.ShowDialog();
    }
    
    #endregion

    #region Generic methods

    void ViewInGoogleMapsButton_Click(object sender, EventArgs e)
    {
        if (CellIDGrid.CurrentRow == null)
        {
            MessageNotifier.ShowWarning(ResourceStrings.Get(1925105872));
            return;
        }

        // The casts rely on these grid cells holding the double columns from the result template.
        double latitude = (double)CellIDGrid.CurrentRow.Cells[ResourceStrings.Get(1925107295)].Value;
        double longitude = (double)CellIDGrid.CurrentRow.Cells[ResourceStrings.Get(1925107301)].Value;

        // Zero in either coordinate is treated as a missing location.
        if (latitude == 0 || longitude == 0)
        {
            MessageNotifier.ShowWarning(ResourceStrings.Get(1925105904));
            return;
        }

        Process.Start(string.Format(ResourceStrings.Get(1925105680), latitude, longitude));
    }

    void CellIDGrid_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
    {
        // ChildRows counts the rows that pass the filter, so both buttons are disabled when the
        // filter hides every row.
        RadViewInGoogleMap.Enabled = CellIDGrid.ChildRows.Count != 0;
        RadMapResult.Enabled = CellIDGrid.ChildRows.Count != 0;

        // Shows the filtered count and then the total row count, whereas the query handler passes
        // the row count twice.
        ResultCountLabel.Text = string.Format(ResourceStrings.Get(1925103219), CellIDGrid.ChildRows.Count, CellIDGrid.RowCount);
    }

    #endregion
    #endregion
}
