/*
 * Loads spreadsheet and text files into tabbed grid pages and lets the user reshape, split, merge
 * and save the resulting tables. OpenFiles reads each file through SpreadsheetReader,
 * ValidateTable and ApplyHeaderRow trim rows and name columns in place, and AddSheetPage wraps
 * each table in a RadGridView page whose Tag is a SheetData pairing grid and table.
 * PageView_SelectedPageChanged keeps currentPage and currentSheet on the selected page, and every
 * ribbon handler works through those two fields. Page-count events enable or disable the command
 * groups, and each table carries a sheet name in its ExtendedProperties that GetUniqueSheetName
 * keeps distinct across pages.
 */
using GemBox.Spreadsheet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

public sealed class MainForm : RadRibbonForm
{
    /// <summary>
    /// Alias of pageView.Pages, assigned only in the Load handler, so it is null until the form has
    /// loaded.
    /// </summary>
    private RadPageViewPageCollection pages;
    /// <summary>
    /// Set only by PageView_SelectedPageChanged and null when no page is selected; the buttons that
    /// use it sit in groups that SetCommandsEnabled turns off when the page count reaches 0.
    /// </summary>
    private RadPageViewPage currentPage;
    /// <summary>
    /// The SheetData taken from currentPage.Tag; handlers read its Grid and Table and may swap its
    /// Table, as SplitRowsButton_Click does.
    /// </summary>
    private SheetData currentSheet;
    /// <summary>
    /// Folder of the first file from the last successful open, used as the starting folder in
    /// SaveToSeparateWorkbooks; null before any file is opened.
    /// </summary>
    private string lastDirectory;
    private IContainer components;
    private RadRibbonBar ribbonBar;
    private RadStatusStrip statusStrip;
    private RadPanel mainPanel;
    private RibbonTab ribbonTab;
    private RadRibbonBarGroup fileGroup;
    private RadButtonElement openButton;
    private RadButtonElement closeButton;
    private RadButtonElement saveButton;
    private RadButtonElement renameButton;
    private RadRibbonBarGroup rowsGroup;
    private RadButtonElement deleteRowsButton;
    private RadRibbonBarGroup columnsGroup;
    private RadButtonElement addColumnButton;
    private RadButtonElement deleteColumnsButton;
    private RadRibbonBarGroup dataGroup;
    private RadButtonElement headerRowButton;
    private RadButtonElement editHeadersButton;
    private RadButtonElement extractButton;
    private RadButtonElement mergeButton;
    private RadButtonElement splitRowsButton;
    private RadButtonElement splitByColumnButton;
    private RadPageView pageView;
    private RadLabelElement rowCountLabel;
    private RadLabelElement sheetCountLabel;
    private CommandBarSeparator statusSeparator;
    private RadButtonElement columnChooserButton;
    private RadLabelElement sheetCountCaptionLabel;
    private RadLabelElement rowCountCaptionLabel;

    public MainForm() => this.InitializeComponent();

    /// <summary>
    /// Runs once from the Load handler, after the buttons exist.
    /// </summary>
    private void SetToolTips()
    {
        this.openButton.ToolTipText = StringLookup.cls(-769630130);
        this.closeButton.ToolTipText = StringLookup.cls(-769630173);
        this.renameButton.ToolTipText = StringLookup.cls(-769647203);
        this.saveButton.ToolTipText = StringLookup.cls(-769630203);
        this.deleteRowsButton.ToolTipText = StringLookup.cls(-769629959);
        this.splitRowsButton.ToolTipText = StringLookup.cls(-769629989);
        this.addColumnButton.ToolTipText = StringLookup.cls(-769630033);
        this.deleteColumnsButton.ToolTipText = StringLookup.cls(-769630050);
        this.columnChooserButton.ToolTipText = StringLookup.cls(-769629827);
        this.splitByColumnButton.ToolTipText = StringLookup.cls(-769629848);
        this.headerRowButton.ToolTipText = StringLookup.cls(-769629899);
        this.editHeadersButton.ToolTipText = StringLookup.cls(-769629916);
        this.extractButton.ToolTipText = StringLookup.cls(-769629936);
        this.mergeButton.ToolTipText = StringLookup.cls(-769629951);
    }

    /// <summary>
    /// FileNames is non-empty once the dialog returns OK, so taking element 0 for lastDirectory is
    /// only reached after a selection.
    /// </summary>
    private void OpenButton_Click(object sender, EventArgs e)
    {
        OpenFileDialog openFileDialog = new OpenFileDialog();
        openFileDialog.Title = StringLookup.cls(-769629716);
        openFileDialog.Filter = StringLookup.cls(-769640557);
        openFileDialog.Multiselect = true;
        using (OpenFileDialog dialog = openFileDialog)
        {
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            Cursor.Current = Cursors.WaitCursor;
            this.OpenFiles(dialog.FileNames);
            Cursor.Current = Cursors.Default;
            this.lastDirectory = Path.GetDirectoryName(dialog.FileNames[0]);
        }
    }

    /// <summary>
    /// Builds a three-column result table with one row per file that fails and one row per sheet
    /// that is read, then opens a page for each sheet that still has rows after validation. One
    /// result row becomes a status message, and two or more are shown together in a
    /// DataPreviewForm.
    /// </summary>
    private void OpenFiles(string[] fileNames)
    {
        DataTable dataTable = new DataTable();
        DataTableHelper.SetDisplayName(dataTable, StringLookup.cls(-769629734));
        dataTable.Columns.Add(StringLookup.cls(-769629752));
        dataTable.Columns.Add(StringLookup.cls(-769629768));
        dataTable.Columns.Add(StringLookup.cls(-769629801));
        DataRowCollection rows = dataTable.Rows;
        for (int index1 = 0; index1 < fileNames.Length; ++index1)
        {
            string filename = fileNames[index1];
            SpreadsheetFormat type;
            // A file whose format cannot be detected gets the same empty-sheet failure row as a
            // file that cannot be read.
            if (!SpreadsheetReader.TryDetectFormat(filename, out type))
            {
                rows.Add(new object[3]
                {
                    filename,
                    string.Empty,
                    StringLookup.cls(-769629798)
                });
            }
            else
            {
                DataTable[] dataTables = null;
                bool flag;
                // XLS and XLSX go through TryReadWorkbook, which can return several tables; any
                // other detected format is read as text and wrapped in a one-element array so both
                // paths share the loop below.
                if (type == SpreadsheetFormat.XLS || type == SpreadsheetFormat.XLSX)
                {
                    flag = SpreadsheetReader.TryReadWorkbook(filename, type, false, out dataTables);
                }
                else
                {
                    DataTable dataTable1;
                    bool readFlag;
                    // The assignment inside the condition sets flag for the check that follows.
                    if (flag = SpreadsheetReader.TryReadText(filename, type, false, false, false, out dataTable1, out readFlag, 0, true))
                        dataTables = new DataTable[1] { dataTable1 };
                }
                if (!flag)
                {
                    rows.Add(new object[3]
                    {
                        filename,
                        string.Empty,
                        StringLookup.cls(-769629798)
                    });
                }
                else
                {
                    string str = string.Empty;
                    for (int index2 = 0; index2 < dataTables.Length; ++index2)
                    {
                        DataTable sheetTable = dataTables[index2];
                        // The sheet name is filled in only for multi-table results, so a
                        // single-sheet workbook or a text file gets an empty name and a page
                        // titled by the file name alone.
                        if (dataTables.Length != 1)
                            str = sheetTable.TableName;
                        // ValidateTable may drop rows and rename columns of sheetTable in place
                        // before the page is built.
                        int num = this.ValidateTable(sheetTable);
                        rows.Add(new object[3]
                        {
                            filename,
                            str,
                            ResultMessages.Texts[num]
                        });
                        // Row count is checked after validation, so a result of 1 or 4 adds a
                        // result row but no page; only a result of 0 marks the page as having
                        // headers.
                        if (sheetTable.Rows.Count != 0)
                            this.AddSheetPage(sheetTable, filename, str, num == 0);
                    }
                }
            }
        }
        // Example: one CSV file gives one row and a status message; a workbook with three sheets
        // gives three rows and the preview dialog.
        if (rows.Count == 1)
        {
            // Texts[0] is the success text, so any other text here is shown as a warning.
            string conversionResult = (string)rows[0][StringLookup.cls(-769629801)];
            if (conversionResult == ResultMessages.Texts[0])
            {
                StatusNotifier.ShowInformation(StringLookup.cls(-769629815));
            }
            else
            {
                StatusNotifier.ShowWarning(conversionResult);
            }
        }
        else
        {
            DataPreviewForm previewForm = new DataPreviewForm(dataTable, false);
            try
            {
                previewForm.ShowDialog();
            }
            finally
            {
                previewForm.Dispose();
            }
        }
    }

    /// <summary>
    /// Returns an index into ResultMessages.Texts: 1 when there are no rows, 2 when there are fewer
    /// than 5 columns, 3 when no row is accepted by IsHeaderRow, or whatever ApplyHeaderRow returns. Only 0
    /// marks the sheet as having headers.
    /// </summary>
    private int ValidateTable(DataTable table)
    {
        DataRowCollection rows1 = table.Rows;
        if (rows1.Count == 0)
            return 1;
        if (table.Columns.Count < 5)
            return 2;
        // Trailing rows are dropped from the bottom up while IsBlank accepts them; the first row it
        // rejects ends the trim.
        for (int index = rows1.Count - 1; index >= 0; --index)
        {
            DataRow row = rows1[index];
            if (!RowChecks.IsBlank(row))
                break;
            rows1.Remove(row);
        }
        for (int index = 0; index < rows1.Count; ++index)
        {
            if (RowChecks.IsHeaderRow(rows1[index]))
                return this.ApplyHeaderRow(table, index);
        }
        return 3;
    }

    /// <summary>
    /// Names every column from the cells of rows[headerIndex]. A blank normalized name gets the
    /// fixed prefix plus a counter that counts only blanks (blanks in columns 2 and 5 get 1 and 2),
    /// and a name already in the collection is formatted with the 1-based column index. Contains
    /// also sees columns not yet renamed, since the renaming runs left to right.
    /// </summary>
    private int ApplyHeaderRow(DataTable table, int headerIndex)
    {
        DataRowCollection rows = table.Rows;
        DataColumnCollection columns = table.Columns;
        int num = 1;
        DataRow row = rows[headerIndex];
        for (int index = 0; index < columns.Count; ++index)
        {
            // The cast expects every header cell to hold a string.
            string columnName = HeaderNormalizer.Normalize((string)row[index], HeaderNormalizeMode.NHN);
            if (string.IsNullOrWhiteSpace(columnName))
                columnName = StringLookup.cls(-769630101) + (num++).ToString();
            else if (columns.Contains(columnName))
                columnName = string.Format(StringLookup.cls(-769628565), columnName, index + 1);
            columns[index].ColumnName = columnName;
        }
        // Everything up to and including the header row goes, then any leading rows IsBlank accepts; 4
        // means no data row is left.
        for (int index = 0; index <= headerIndex; ++index)
            rows.RemoveAt(0);
        while (rows.Count != 0 && RowChecks.IsBlank(rows[0]))
            rows.RemoveAt(0);
        return rows.Count != 0 ? 0 : 4;
    }

    /// <summary>
    /// Stores a unique sheet name in the table's ExtendedProperties, derives a unique page title,
    /// binds a new grid and adds the page. Adding it fires PageView_PageAdded, and selecting it
    /// fires PageView_SelectedPageChanged, which moves currentSheet to the new page.
    /// </summary>
    private void AddSheetPage(DataTable table, string fileName, string sheetName, bool hasHeader)
    {
        string uniqueSheetName;
        this.BuildSheetName(fileName, sheetName, out uniqueSheetName);
        table.ExtendedProperties[StringLookup.cls(-769640020)] = uniqueSheetName;
        // Split, extract and merge pass currentPage.Text here, so GetFileNameWithoutExtension also
        // strips anything after the last dot in a page title.
        string pageTitle = Path.GetFileNameWithoutExtension(fileName);
        if (!string.IsNullOrEmpty(sheetName))
            pageTitle = pageTitle + StringLookup.cls(-769640613) + sheetName;
        string text = this.GetUniquePageTitle(pageTitle);
        RadGridView view = this.CreateGridView();
        // Handlers are attached before DataSource is set, so the row-count label follows every
        // later row or filter change on this grid.
        view.RowsChanged += new GridViewCollectionChangedEventHandler(this.GridView_RowsChanged);
        view.FilterChanged += new GridViewCollectionChangedEventHandler(this.GridView_FilterChanged);
        view.DataSource = table;
        RadPageViewPage page = new RadPageViewPage(text);
        SheetData sheetData = new SheetData(view, table);
        sheetData.HasHeader = hasHeader;
        page.Tag = sheetData;
        page.Controls.Add(view);
        this.pages.Add(page);
        this.pageView.SelectedPage = page;
        // Column fitting runs after the page is added and selected.
        view.BestFitColumns(BestFitColumnMode.DisplayedCells);
    }

    /// <summary>
    /// Compares the title with each page's text. On a match, a number captured by the regex is
    /// parsed and that many digits plus three more characters are cut from the end, then a
    /// formatted suffix with the next number is appended. With no match num stays 0 and the suffix
    /// uses 1; a captured 2 gives 3.
    /// </summary>
    private string GetUniquePageTitle(string title)
    {
        for (int index = 0; index < this.pages.Count; ++index)
        {
            RadPageViewPage page = this.pages[index];
            int num = 0;
            if (title == page.Text)
            {
                Match match = Regex.Match(title, StringLookup.cls(-769628581));
                if (match.Success)
                {
                    num = int.Parse(match.Groups[1].Value);
                    title = title.Substring(0, title.Length - (match.Groups[1].Value.Length + 3));
                }
                title += string.Format(StringLookup.cls(-769628619), ++num);
                // The renamed title is passed through GetUniqueSheetName, which checks it against
                // stored sheet names, not page titles; the loop then goes on from the next page
                // rather than starting over.
                title = this.GetUniqueSheetName(title);
            }
        }
        return title;
    }

    /// <summary>
    /// Applies the same suffix scheme as GetUniquePageTitle to the sheet names stored under the
    /// ExtendedProperties key, skipping tables that lack the key. After each rename it recurses, so
    /// the new name gets a full pass from the first page. A table not yet added to pages is not
    /// compared against itself.
    /// </summary>
    private string GetUniqueSheetName(string name)
    {
        for (int index = 0; index < this.pages.Count; ++index)
        {
            SheetData tag = (SheetData)this.pages[index].Tag;
            if (tag.Table.ExtendedProperties.ContainsKey(StringLookup.cls(-769640020)))
            {
                string extendedProperty = (string)tag.Table.ExtendedProperties[StringLookup.cls(-769640020)];
                int num = 0;
                if (name == extendedProperty)
                {
                    Match match = Regex.Match(name, StringLookup.cls(-769628581));
                    if (match.Success)
                    {
                        num = int.Parse(match.Groups[1].Value);
                        name = name.Substring(0, name.Length - (match.Groups[1].Value.Length + 3));
                    }
                    name += string.Format(StringLookup.cls(-769628619), ++num);
                    name = this.GetUniqueSheetName(name);
                }
            }
        }
        return name;
    }

    /// <summary>
    /// Builds a name from the file name and sheet name that fits within 31 characters before the
    /// uniqueness suffix is added. sheetName must not be null, since its Length is read before the
    /// try block; exceptions inside the try are swallowed and result keeps its last assigned value.
    /// </summary>
    private void BuildSheetName(string fileName, string sheetName, out string result)
    {
        int maximumSheetNameLength = 31;
        int reservedLength = 6;
        // num budgets the separator, the sheet name and the six reserved characters. Example: a
        // 30-character file name with sheet "Data" gives num 13, so 30 + 13 > 31 and the file name
        // is cut to 18. Then 18 + 4 <= 25, so the result is prefix, separator and sheet name.
        int num = 3 + sheetName.Length + reservedLength;
        result = Path.GetFileNameWithoutExtension(fileName);
        try
        {
            if (result.Length + num > maximumSheetNameLength)
            {
                int length1 = maximumSheetNameLength - num;
                // A long sheet name makes length1 zero or negative, so the file name is left
                // whole; the check below then picks the sheet name alone. Example: a 30-character
                // file name and a 30-character sheet name give 60 > 25, so result becomes the
                // sheet name.
                if (length1 > 0)
                    result = result.Substring(0, length1);
            }
            if (!string.IsNullOrEmpty(sheetName))
            {
                if (result.Length + sheetName.Length <= maximumSheetNameLength - reservedLength)
                {
                    result = result + StringLookup.cls(-769640613) + sheetName;
                }
                else
                {
                    result = sheetName;
                }
            }
            // The suffix is appended after the length checks, so the final name can be longer than
            // the limit used above.
            result = this.GetUniqueSheetName(result);
        }
        catch
        {
        }
    }

    private RadGridView CreateGridView()
    {
        RadGridView radGridView = new RadGridView()
        {
            AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill,
            ClipboardCopyMode = GridViewClipboardCopyMode.Enable,
            Dock = DockStyle.Fill
        };
        // Cell selection is set through GridHelper after the grid properties are set in the
        // initializer.
        GridHelper.ApplyGridOptions(radGridView, new GridOptions()
        {
            SelectionMode = GridViewSelectionMode.CellSelect
        });
        return radGridView;
    }

    private void GridView_RowsChanged(object sender, GridViewCollectionChangedEventArgs e) => this.UpdateRowCount(e.GridViewTemplate);

    private void GridView_FilterChanged(object sender, GridViewCollectionChangedEventArgs e) => this.UpdateRowCount(e.GridViewTemplate);

    /// <summary>
    /// ChildRows counts the rows the grid shows after filtering, and Rows counts all bound rows, so
    /// the label reads shown against total.
    /// </summary>
    private void UpdateRowCount(GridViewTemplate template)
    {
        this.rowCountLabel.Text = string.Format(StringLookup.cls(-769650042), template.ChildRows.Count, template.Rows.Count);
    }

    /// <summary>
    /// With a single selected page there is no question and it goes to one workbook. With more, Yes
    /// saves one combined workbook, No saves one workbook per page, and Cancel saves nothing. The
    /// success message is shown only when the chosen save reports true.
    /// </summary>
    private void SaveButton_Click(object sender, EventArgs e)
    {
        IList<RadPageViewPage> selectedPages;
        if (!this.SelectPages(StringLookup.cls(-769628478), out selectedPages))
            return;
        DialogResult dialogResult = selectedPages.Count == 1 ? DialogResult.Yes : MessageDialog.Ask(StringLookup.cls(-769628488), StringLookup.cls(-769628528), StringLookup.cls(-769628530), MessageBoxButtons.YesNoCancel);
        bool saved = false;
        if (dialogResult == DialogResult.Yes)
        {
            saved = this.SaveToSingleWorkbook(selectedPages);
        }
        else if (dialogResult == DialogResult.No)
            saved = this.SaveToSeparateWorkbooks(selectedPages);
        if (!saved)
            return;
        StatusNotifier.ShowInformation(StringLookup.cls(-769628295) + (selectedPages.Count == 1 ? string.Empty : StringLookup.cls(-769628330)) + StringLookup.cls(-769628322));
    }

    /// <summary>
    /// The title array is built in pages order and the dialog returns indexes into it through Tag,
    /// so each index maps straight back to this.pages. On cancel, selectedPages is null and the
    /// method returns false.
    /// </summary>
    private bool SelectPages(string title, out IList<RadPageViewPage> selectedPages)
    {
        string[] array = this.pages.Select<RadPageViewPage, string>(page => page.Text).ToArray<string>();
        ItemSelectionForm selectionForm = new ItemSelectionForm(title, array, this.currentPage.Text);
        RadPageViewPage[] radPageViewPageArray;
        try
        {
            if (selectionForm.ShowDialog() != DialogResult.OK)
            {
                selectedPages = null;
                return false;
            }
            int[] selectedPageIndexes = (int[])selectionForm.Tag;
            radPageViewPageArray = new RadPageViewPage[selectedPageIndexes.Length];
            for (int index = 0; index < selectedPageIndexes.Length; ++index)
                radPageViewPageArray[index] = this.pages[selectedPageIndexes[index]];
        }
        finally
        {
            selectionForm.Dispose();
        }
        // Assigned after the finally block so the dialog is disposed on both paths.
        selectedPages = radPageViewPageArray;
        return true;
    }

    private bool SaveToSingleWorkbook(IList<RadPageViewPage> selectedPages)
    {
        Cursor.Current = Cursors.WaitCursor;
        // Tables go in selection order, and the current page's title is passed where the other
        // call passes a full path.
        bool flag = WorkbookWriter.Save(selectedPages.Select<RadPageViewPage, DataTable>(page => ((SheetData)page.Tag).Table).ToArray<DataTable>(), ExportFormat.DB2012_Standard, this.currentPage.Text, true, false, null);
        Cursor.Current = Cursors.Default;
        return flag;
    }

    /// <summary>
    /// Asks for a folder, starting at lastDirectory, and saves each selected page to a workbook
    /// named by its page title inside it. The Save results are not checked, so the method returns
    /// true once a folder is chosen.
    /// </summary>
    private bool SaveToSeparateWorkbooks(IList<RadPageViewPage> selectedPages)
    {
        FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
        folderBrowserDialog.SelectedPath = this.lastDirectory;
        string folderPath;
        using (FolderBrowserDialog dialog = folderBrowserDialog)
        {
            if (dialog.ShowDialog() != DialogResult.OK)
                return false;
            folderPath = dialog.SelectedPath;
        }
        Cursor.Current = Cursors.WaitCursor;
        foreach (RadPageViewPage page in selectedPages)
            WorkbookWriter.Save(new DataTable[1]
            {
                ((SheetData) page.Tag).Table
            }, ExportFormat.DB2012_Standard, System.IO.Path.Combine(folderPath, page.Text), false, false, null);
        Cursor.Current = Cursors.Default;
        return true;
    }

    /// <summary>
    /// The dialog gets every existing title, and the chosen text becomes the page title as it
    /// stands. The stored sheet name is the text made unique against all pages, including this
    /// page's own current name, and then cut to 31 characters.
    /// </summary>
    private void RenameButton_Click(object sender, EventArgs e)
    {
        string[] pageTitles = this.pages.Select<RadPageViewPage, string>(page => page.Text).ToArray<string>();
        RenameForm renameForm = new RenameForm(this.currentPage.Text, pageTitles);
        try
        {
            if (renameForm.ShowDialog() != DialogResult.OK)
                return;
            string text = (string)renameForm.Tag;
            this.currentPage.Text = text;
            string str = this.GetUniqueSheetName(text);
            // The 31-character cut comes after the uniqueness check.
            this.currentSheet.Table.ExtendedProperties[StringLookup.cls(-769640020)] = str.Length <= 31 ? str : str.Substring(0, 31);
            StatusNotifier.ShowInformation(StringLookup.cls(-769628365));
        }
        finally
        {
            renameForm.Dispose();
        }
    }

    private void DeleteRowsButton_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show(StringLookup.cls(-769628397), StringLookup.cls(-769646927), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
            return;
        this.currentSheet.Grid.BeginUpdate();
        // The grid deletes the selected rows from the bound table between BeginUpdate and
        // EndUpdate.
        this.currentSheet.Grid.GridNavigator.DeleteSelectedRows();
        // AcceptChanges commits rows left in the Deleted state, so later code that walks Table.Rows
        // or reads ItemArray does not meet them.
        this.currentSheet.Table.AcceptChanges();
        this.currentSheet.Grid.EndUpdate();
        StatusNotifier.ShowInformation(StringLookup.cls(-769628171));
    }

    /// <summary>
    /// Requires a header, exactly one selected row, and a row index above 0. The rows shown before
    /// the selected row stay on this page, and the selected row and those after it move to a new
    /// page. Example: with 10 shown rows and index 4 selected, 4 rows stay and 6 move.
    /// </summary>
    private void SplitRowsButton_Click(object sender, EventArgs e)
    {
        if (!this.currentSheet.HasHeader)
        {
            StatusNotifier.ShowWarning(StringLookup.cls(-769628199));
        }
        else
        {
            if (this.currentSheet.Grid.SelectedRows.Count != 1)
            {
                StatusNotifier.ShowWarning(StringLookup.cls(-769628231));
            }
            else
            {
                int index1;
                int num;
                if ((num = this.currentSheet.Grid.SelectedRows[0].Index) == 0)
                {
                    StatusNotifier.ShowWarning(StringLookup.cls(-769629070));
                }
                else
                {
                    if (MessageBox.Show(StringLookup.cls(-769629094), StringLookup.cls(-769646927), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
                        return;
                    // Rows are copied from ChildRows, so rows hidden by a filter go into neither
                    // table.
                    GridViewChildRowCollection childRows = this.currentSheet.Grid.ChildRows;
                    DataTable dataTable1 = this.currentSheet.Table.Clone();
                    DataTable dataTable2 = this.currentSheet.Table.Clone();
                    for (index1 = 0; index1 < num; ++index1)
                        dataTable1.Rows.Add(GridRowExtensions.GetDataRow(childRows[index1]).ItemArray);
                    for (int index2 = num; index2 < this.currentSheet.Grid.ChildRows.Count; ++index2)
                        dataTable2.Rows.Add(GridRowExtensions.GetDataRow(childRows[index2]).ItemArray);
                    // The grid is unbound first so that rebinding to the new table rebuilds its
                    // columns, and SheetData.Table is swapped so later commands see the shortened
                    // table.
                    this.currentSheet.Grid.DataSource = null;
                    this.currentSheet.Grid.DataSource = dataTable1;
                    this.currentSheet.Table = dataTable1;
                    this.currentSheet.Grid.BestFitColumns(BestFitColumnMode.DisplayedCells);
                    // The new page is built from the current title plus a fixed sheet suffix and
                    // is marked as having headers.
                    this.AddSheetPage(dataTable2, this.currentPage.Text, StringLookup.cls(-769629149), true);
                    StatusNotifier.ShowInformation(StringLookup.cls(-769629161));
                }
            }
        }
    }

    private void AddColumnButton_Click(object sender, EventArgs e)
    {
        string columnName = this.GetNewColumnName();
        this.currentSheet.Grid.BeginUpdate();
        // Adding to the bound table is enough for the grid to show the column; BeginUpdate and
        // EndUpdate batch the refresh.
        this.currentSheet.Table.Columns.Add(columnName);
        this.currentSheet.Grid.EndUpdate();
        StatusNotifier.ShowInformation(StringLookup.cls(-769645011) + columnName + StringLookup.cls(-769628941));
    }

    /// <summary>
    /// Looks at grid columns whose name starts with the prefix and whose text after the first six
    /// characters parses as an integer. It returns the next number after the largest, or a fixed
    /// default when there are none. Example: numbered columns 1 and 3 give 4.
    /// </summary>
    private string GetNewColumnName()
    {
        int num = 6;
        int[] array = this.currentSheet.Grid.Columns.Where<GridViewDataColumn>(column => column.Name.StartsWith(StringLookup.cls(-769630101)) && int.TryParse(column.Name.Substring(num), out int _)).Select<GridViewDataColumn, int>(column => int.Parse(column.Name.Substring(num))).ToArray<int>();
        return array.Length == 0 ? StringLookup.cls(-769628976) : string.Format(StringLookup.cls(-769628990), array.Max() + 1);
    }

    /// <summary>
    /// Names are captured before the dialog, so the returned indexes map to names that stay valid
    /// while columns are removed one by one. The grid is unbound during removal and rebound
    /// afterwards.
    /// </summary>
    private void DeleteColumnsButton_Click(object sender, EventArgs e)
    {
        DataColumnCollection columns = this.currentSheet.Table.Columns;
        string[] array = columns.Cast<DataColumn>().Select<DataColumn, string>(column => column.ColumnName).ToArray<string>();
        ItemSelectionForm selectionForm = new ItemSelectionForm(StringLookup.cls(-769629006), array, string.Empty);
        int[] selectedIndexes;
        try
        {
            if (selectionForm.ShowDialog() != DialogResult.OK)
                return;
            selectedIndexes = (int[])selectionForm.Tag;
        }
        finally
        {
            selectionForm.Dispose();
        }
        if (MessageBox.Show(StringLookup.cls(-769629037), StringLookup.cls(-769646927), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
            return;
        this.currentSheet.Grid.BeginUpdate();
        this.currentSheet.Grid.DataSource = null;
        for (int index = 0; index < selectedIndexes.Length; ++index)
            columns.Remove(array[selectedIndexes[index]]);
        this.currentSheet.Grid.DataSource = this.currentSheet.Table;
        this.currentSheet.Grid.BestFitColumns(BestFitColumnMode.DisplayedCells);
        this.currentSheet.Grid.EndUpdate();
        StatusNotifier.ShowInformation(StringLookup.cls(-769628814));
    }

    /// <summary>
    /// Needs at least two shown rows; when the table holds more rows than are shown, the warning
    /// adds a second part, since a filter may be hiding rows.
    /// </summary>
    private void SplitByColumnButton_Click(object sender, EventArgs e)
    {
        if (this.currentSheet.Grid.ChildRows.Count <= 1)
        {
            string message = StringLookup.cls(-769628861);
            if (this.currentSheet.Grid.Rows.Count > 1)
                message += StringLookup.cls(-769628872);
            StatusNotifier.ShowWarning(message);
        }
        else
        {
            ListPickerDialog pickerForm = new ListPickerDialog(StringLookup.cls(-769628927), this.currentSheet.Grid.Columns.Select<GridViewDataColumn, string>(column => column.Name));
            DataTable[] splitTables;
            string splitColumnName;
            try
            {
                if (pickerForm.ShowDialog() != DialogResult.OK)
                    return;
                // The picker index points into Grid.Columns, the same sequence that supplied its
                // items.
                splitColumnName = this.currentSheet.Grid.Columns[(int)pickerForm.Tag].Name;
            }
            finally
            {
                pickerForm.Dispose();
            }
            DataTable visibleTable;
            // The grouping dialog works on this exported copy of the grid, not on the bound table.
            GridHelper.ExportToDataTable(this.currentSheet.Grid, out visibleTable, true);
            ItemGroupingDialog groupingDialog = new ItemGroupingDialog(this.currentPage.Text, visibleTable, splitColumnName);
            try
            {
                if (groupingDialog.ShowDialog() != DialogResult.OK)
                    return;
                splitTables = (DataTable[])groupingDialog.Tag;
            }
            finally
            {
                groupingDialog.Dispose();
            }
            Cursor.Current = Cursors.WaitCursor;
            for (int index = 0; index < splitTables.Length; ++index)
                this.AddSheetPage(splitTables[index], splitTables[index].TableName, string.Empty, true);
            Cursor.Current = Cursors.Default;
            StatusNotifier.ShowInformation(StringLookup.cls(-769628675) + splitColumnName + StringLookup.cls(-769628715));
        }
    }

    private void ColumnChooserButton_Click(object sender, EventArgs e) => this.currentSheet.Grid.ColumnChooser.Show();

    /// <summary>
    /// Requires exactly one selected row. If the sheet already has headers the user must confirm,
    /// and the row must pass IsValidHeaderRow. Column names are the row's cells with quote
    /// characters trimmed from both ends, and rows up to that row are then removed.
    /// </summary>
    private void HeaderRowButton_Click(object sender, EventArgs e)
    {
        if (this.currentSheet.Grid.SelectedRows.Count != 1)
        {
            StatusNotifier.ShowWarning(StringLookup.cls(-769628735));
        }
        else
        {
            // The && binds tighter than ||, so an existing header that is not confirmed returns
            // before IsValidHeaderRow runs, and a cancelled confirm shows no warning.
            if (this.currentSheet.HasHeader && MessageBox.Show(StringLookup.cls(-769628783), StringLookup.cls(-769646927), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK || !this.IsValidHeaderRow(this.currentSheet.Grid.SelectedRows[0]))
                return;
            DataRow row = GridRowExtensions.GetDataRow(this.currentSheet.Grid.SelectedRows[0]);
            // The index comes from Table.Rows, not from the grid, so with sorting the rows removed
            // below are those before the chosen row in the table's own order, plus the row itself.
            int index1 = this.currentSheet.Table.Rows.IndexOf(row);
            this.currentSheet.Grid.BeginUpdate();
            // The grid is unbound while columns are renamed and rows removed, then rebound so it
            // picks up the new names.
            this.currentSheet.Grid.DataSource = null;
            for (int index2 = 0; index2 < this.currentSheet.Table.Columns.Count; ++index2)
                this.currentSheet.Table.Columns[index2].ColumnName = ((string)row[index2]).Trim(new char[2] { '\'', '"' });
            for (int index3 = 0; index3 <= index1; ++index3)
                this.currentSheet.Table.Rows.RemoveAt(0);
            this.currentSheet.Grid.DataSource = this.currentSheet.Table;
            this.currentSheet.Grid.EndUpdate();
            this.currentSheet.Grid.BestFitColumns(BestFitColumnMode.DisplayedCells);
            this.currentSheet.HasHeader = true;
        }
    }

    /// <summary>
    /// Rejects the row if any cell lacks at least one letter, naming the first such column in a
    /// warning. Cells are cast to string, so each must hold a string value.
    /// </summary>
    private bool IsValidHeaderRow(GridViewRowInfo row)
    {
        GridViewCellInfoCollection cells = row.Cells;
        for (int index = 0; index < cells.Count; ++index)
        {
            if (!((string)cells[index].Value).Any<char>(new Func<char, bool>(char.IsLetter)))
            {
                StatusNotifier.ShowWarning(StringLookup.cls(-769627525) + cells[index].ColumnInfo.Name + StringLookup.cls(-769627597));
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Only for sheets without headers. A five-row preview goes to HeaderEditorForm, and the
    /// returned names are written to the table's columns by position.
    /// </summary>
    private void EditHeadersButton_Click(object sender, EventArgs e)
    {
        if (this.currentSheet.HasHeader)
        {
            StatusNotifier.ShowWarning(StringLookup.cls(-769627613));
        }
        else
        {
            // Headers come back by position and are written to Table.Columns[index], so editing is
            // refused while the column chooser holds any hidden column and the grid's columns
            // might not line up with the table's.
            if (this.currentSheet.Grid.ColumnChooser.Columns.Count != 0)
            {
                StatusNotifier.ShowWarning(StringLookup.cls(-769627643));
            }
            else
            {
                DataTable visibleTable;
                GridHelper.ExportToDataTable(this.currentSheet.Grid, out visibleTable, true);
                // Take(5) limits the preview to the first five rows. A sheet with no visible rows
                // previews only its columns.
                DataRow[] previewRows = DataTableHelper.EnumerateRows(visibleTable).Take<DataRow>(5).ToArray<DataRow>();
                // CopyToDataTable cannot build a table from an empty sequence, so an empty preview
                // uses a schema-only clone instead.
                DataTable previewTable = previewRows.Length == 0 ? visibleTable.Clone() : previewRows.CopyToDataTable<DataRow>();
                HeaderEditorForm headerEditorForm = new HeaderEditorForm(this.currentPage.Text, previewTable);
                string[] strArray;
                try
                {
                    if (headerEditorForm.ShowDialog() != DialogResult.OK)
                        return;
                    strArray = headerEditorForm.ColumnHeaders;
                }
                finally
                {
                    headerEditorForm.Dispose();
                }
                this.currentSheet.Grid.BeginUpdate();
                this.currentSheet.Grid.DataSource = null;
                // Only as many columns are renamed as the editor returns, counting from the first.
                for (int index = 0; index < strArray.Length; ++index)
                    this.currentSheet.Table.Columns[index].ColumnName = strArray[index];
                this.currentSheet.Grid.DataSource = this.currentSheet.Table;
                this.currentSheet.Grid.EndUpdate();
                this.currentSheet.Grid.BestFitColumns(BestFitColumnMode.DisplayedCells);
                this.currentSheet.HasHeader = true;
            }
        }
    }

    /// <summary>
    /// Needs headers; the exported grid contents become a new page with a fixed suffix, and a
    /// failed export returns without a message.
    /// </summary>
    private void ExtractButton_Click(object sender, EventArgs e)
    {
        if (!this.currentSheet.HasHeader)
        {
            StatusNotifier.ShowWarning(StringLookup.cls(-769628199));
        }
        else
        {
            DataTable visibleTable;
            if (!GridHelper.ExportToDataTable(this.currentSheet.Grid, out visibleTable, true))
                return;
            this.AddSheetPage(visibleTable, this.currentPage.Text, StringLookup.cls(-769638697), true);
        }
    }

    /// <summary>
    /// Finds pages with the same column names in the same order, lets the user pick some, and
    /// appends their shown rows to a copy of the current table, which becomes a new page.
    /// </summary>
    private void MergeButton_Click(object sender, EventArgs e)
    {
        if (!this.currentSheet.HasHeader)
        {
            StatusNotifier.ShowWarning(StringLookup.cls(-769628199));
        }
        else
        {
            List<RadPageViewPage> compatiblePages;
            if (!this.FindCompatiblePages(out compatiblePages))
            {
                StatusNotifier.ShowWarning(StringLookup.cls(-769627454));
            }
            else
            {
                StatusNotifier.ShowInformation(string.Format(StringLookup.cls(-769627497), compatiblePages.Count));
                ItemSelectionForm selectionForm = new ItemSelectionForm(StringLookup.cls(-769627273), compatiblePages.Select<RadPageViewPage, string>(page => page.Text).ToArray<string>(), string.Empty);
                int[] selectedIndexes;
                try
                {
                    if (selectionForm.ShowDialog() != DialogResult.OK)
                        return;
                    selectedIndexes = (int[])selectionForm.Tag;
                }
                finally
                {
                    selectionForm.Dispose();
                }
                Cursor.Current = Cursors.WaitCursor;
                // Copy takes every row of the current table, including rows its grid filters out,
                // while the other pages add only their ChildRows. Example: a current table of 100
                // rows with 20 shown, plus another page with 50 of 80 shown, gives 150 rows.
                DataTable dataTable = this.currentSheet.Table.Copy();
                DataRowCollection rows = dataTable.Rows;
                for (int index1 = 0; index1 < selectedIndexes.Length; ++index1)
                {
                    GridViewChildRowCollection childRows = ((SheetData)compatiblePages[selectedIndexes[index1]].Tag).Grid.ChildRows;
                    // Rows are appended by ItemArray, which relies on the matching column order
                    // that FindCompatiblePages checks.
                    for (int index2 = 0; index2 < childRows.Count; ++index2)
                        rows.Add(GridRowExtensions.GetDataRow(childRows[index2]).ItemArray);
                }
                this.AddSheetPage(dataTable, this.currentPage.Text, StringLookup.cls(-769627284), true);
                Cursor.Current = Cursors.Default;
                StatusNotifier.ShowInformation(StringLookup.cls(-769627312));
            }
        }
    }

    /// <summary>
    /// Keeps every other page whose table has the current column count and exactly equal column
    /// names at each position; the comparison is ordinal and case-sensitive. Returns false when no
    /// page qualifies.
    /// </summary>
    private bool FindCompatiblePages(out List<RadPageViewPage> compatiblePages)
    {
        compatiblePages = new List<RadPageViewPage>(this.pages.Count);
        int currentColumnCount = this.currentSheet.Table.Columns.Count;
        for (int index = 0; index < this.pages.Count; ++index)
        {
            RadPageViewPage page = this.pages[index];
            if (page != this.currentPage)
            {
                SheetData tag = (SheetData)page.Tag;
                if (tag.Table.Columns.Count == currentColumnCount)
                {
                    int columnIndex = 0;
                    for (; columnIndex < currentColumnCount; ++columnIndex)
                    {
                        if (tag.Table.Columns[columnIndex].ColumnName != this.currentSheet.Table.Columns[columnIndex].ColumnName)
                            break;
                    }
                    if (columnIndex == currentColumnCount)
                        compatiblePages.Add(page);
                }
            }
        }
        return compatiblePages.Count != 0;
    }

    /// <summary>
    /// At one page the command groups come on; at two, merge is enabled, since SetCommandsEnabled
    /// never touches mergeButton.
    /// </summary>
    private void PageView_PageAdded(object sender, RadPageViewEventArgs e)
    {
        int num = this.pages.Count;
        if (num == 1)
        {
            this.SetCommandsEnabled(true);
        }
        else if (num == 2)
            this.mergeButton.Enabled = true;
        this.sheetCountLabel.Text = num.ToString();
    }

    /// <summary>
    /// Mirrors PageView_PageAdded: dropping to one page turns merge off, and dropping to none
    /// disables every command and clears the count label.
    /// </summary>
    private void PageView_PageRemoved(object sender, RadPageViewEventArgs e)
    {
        int num = this.pages.Count;
        if (num == 1)
            this.mergeButton.Enabled = false;
        else if (num == 0)
        {
            this.SetCommandsEnabled(false);
            this.sheetCountLabel.Text = string.Empty;
            return;
        }
        this.sheetCountLabel.Text = num.ToString();
    }

    /// <summary>
    /// Keeps currentPage and currentSheet in step with the selection and refreshes the row count
    /// from the master template; when no page is selected the count is blanked.
    /// </summary>
    private void PageView_SelectedPageChanged(object sender, EventArgs e)
    {
        this.currentPage = this.pageView.SelectedPage;
        if (this.currentPage == null)
        {
            this.currentSheet = null;
            this.rowCountLabel.Text = string.Empty;
        }
        else
        {
            this.currentSheet = (SheetData)this.currentPage.Tag;
            this.UpdateRowCount(this.currentSheet.Grid.MasterTemplate);
        }
    }

    /// <summary>
    /// The File group's open button is left alone, so files can always be opened.
    /// </summary>
    private void SetCommandsEnabled(bool enabled)
    {
        this.closeButton.Enabled = enabled;
        this.renameButton.Enabled = enabled;
        this.saveButton.Enabled = enabled;
        this.rowsGroup.Enabled = enabled;
        this.columnsGroup.Enabled = enabled;
        this.dataGroup.Enabled = enabled;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the ribbon, status strip and page view, and attaches the handlers. Close and Load use
    /// inline handlers. Close asks for pages and a confirmation, then removes each page. Load sets
    /// up the notifier and license, tooltips, the RowChecks pattern and the pages alias, so
    /// OpenFiles and every page command depend on Load having run.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(MainForm));
        this.ribbonBar = new RadRibbonBar();
        this.ribbonTab = new RibbonTab();
        this.fileGroup = new RadRibbonBarGroup();
        this.openButton = new RadButtonElement();
        this.closeButton = new RadButtonElement();
        this.renameButton = new RadButtonElement();
        this.saveButton = new RadButtonElement();
        this.rowsGroup = new RadRibbonBarGroup();
        this.deleteRowsButton = new RadButtonElement();
        this.splitRowsButton = new RadButtonElement();
        this.columnsGroup = new RadRibbonBarGroup();
        this.addColumnButton = new RadButtonElement();
        this.deleteColumnsButton = new RadButtonElement();
        this.splitByColumnButton = new RadButtonElement();
        this.columnChooserButton = new RadButtonElement();
        this.dataGroup = new RadRibbonBarGroup();
        this.headerRowButton = new RadButtonElement();
        this.editHeadersButton = new RadButtonElement();
        this.extractButton = new RadButtonElement();
        this.mergeButton = new RadButtonElement();
        this.statusStrip = new RadStatusStrip();
        this.sheetCountCaptionLabel = new RadLabelElement();
        this.sheetCountLabel = new RadLabelElement();
        this.statusSeparator = new CommandBarSeparator();
        this.rowCountCaptionLabel = new RadLabelElement();
        this.rowCountLabel = new RadLabelElement();
        this.mainPanel = new RadPanel();
        this.pageView = new RadPageView();
        this.ribbonBar.BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.statusStrip).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.mainPanel).BeginInit();
        this.mainPanel.SuspendLayout();
        this.pageView.BeginInit();
        ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        this.SuspendLayout();
        this.ribbonBar.CommandTabs.AddRange(new RadItem[1] { this.ribbonTab });
        this.ribbonBar.Location = new Point(0, 0);
        this.ribbonBar.Name = StringLookup.cls(-769627355);
        this.ribbonBar.RootElement.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
        this.ribbonBar.ShowExpandButton = false;
        this.ribbonBar.Size = new Size(1044, 167);
        this.ribbonBar.StartButtonImage = (Image)null;
        this.ribbonBar.TabIndex = 0;
        this.ribbonBar.Text = StringLookup.cls(-769646927);
        ((RadRibbonBarElement)this.ribbonBar.GetChildAt(0)).Text = StringLookup.cls(-769646927);
        ((RadQuickAccessToolBar)this.ribbonBar.GetChildAt(0).GetChildAt(2)).Visibility = ElementVisibility.Hidden;
        ((RadApplicationMenuButtonElement)this.ribbonBar.GetChildAt(0).GetChildAt(5)).Visibility = ElementVisibility.Collapsed;
        this.ribbonTab.IsSelected = true;
        this.ribbonTab.Items.AddRange(new RadItem[4] { this.fileGroup, this.rowsGroup, this.columnsGroup, this.dataGroup });
        this.ribbonTab.Name = StringLookup.cls(-769627374);
        this.ribbonTab.Text = StringLookup.cls(-769627378);
        this.ribbonTab.UseMnemonic = false;
        this.fileGroup.Items.AddRange(new RadItem[4] { this.openButton, this.closeButton, this.renameButton, this.saveButton });
        this.fileGroup.Name = StringLookup.cls(-769627149);
        this.fileGroup.Text = StringLookup.cls(-769627160);
        this.openButton.AutoSize = false;
        this.openButton.Bounds = new Rectangle(0, 0, 52, 66);
        this.openButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769627170));
        this.openButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.openButton.Name = StringLookup.cls(-769627209);
        this.openButton.Text = StringLookup.cls(-769645493);
        this.openButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.openButton.Click += new EventHandler(this.OpenButton_Click);
        this.closeButton.AutoSize = false;
        this.closeButton.Bounds = new Rectangle(0, 0, 52, 66);
        this.closeButton.Enabled = false;
        this.closeButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769627226));
        this.closeButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.closeButton.Name = StringLookup.cls(-769627236);
        this.closeButton.Text = StringLookup.cls(-769627256);
        this.closeButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.closeButton.Click += new EventHandler((object sender, EventArgs e) =>
        {
            if (!this.SelectPages(StringLookup.cls(-769628616), out IList<RadPageViewPage> selectedPages) || MessageBox.Show(StringLookup.cls(-769628644), StringLookup.cls(-769646927), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
                return;
            for (int index = 0; index < selectedPages.Count; ++index)
                this.pages.Remove(selectedPages[index]);
            StatusNotifier.ShowInformation(StringLookup.cls(-769628418));
        });
        this.renameButton.AutoSize = false;
        this.renameButton.Bounds = new Rectangle(0, 0, 52, 66);
        this.renameButton.Enabled = false;
        this.renameButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769628037));
        this.renameButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.renameButton.Name = StringLookup.cls(-769628079);
        this.renameButton.Text = StringLookup.cls(-769628083);
        this.renameButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.renameButton.Click += new EventHandler(this.RenameButton_Click);
        this.saveButton.AutoSize = false;
        this.saveButton.Bounds = new Rectangle(0, 0, 52, 66);
        this.saveButton.Enabled = false;
        this.saveButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769628112));
        this.saveButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.saveButton.Name = StringLookup.cls(-769628120);
        this.saveButton.Text = StringLookup.cls(-769628154);
        this.saveButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.saveButton.Click += new EventHandler(this.SaveButton_Click);
        this.rowsGroup.Enabled = false;
        this.rowsGroup.Items.AddRange(new RadItem[2] { this.deleteRowsButton, this.splitRowsButton });
        this.rowsGroup.Name = StringLookup.cls(-769628149);
        this.rowsGroup.Text = StringLookup.cls(-769627936);
        this.deleteRowsButton.AutoSize = false;
        this.deleteRowsButton.Bounds = new Rectangle(0, 0, 52, 66);
        this.deleteRowsButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769627946));
        this.deleteRowsButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.deleteRowsButton.Name = StringLookup.cls(-769627956);
        this.deleteRowsButton.Text = StringLookup.cls(-769627256);
        this.deleteRowsButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.deleteRowsButton.Click += new EventHandler(this.DeleteRowsButton_Click);
        this.splitRowsButton.AutoSize = false;
        this.splitRowsButton.Bounds = new Rectangle(0, 0, 52, 66);
        this.splitRowsButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769627976));
        this.splitRowsButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.splitRowsButton.Name = StringLookup.cls(-769628001);
        this.splitRowsButton.Text = StringLookup.cls(-769629149);
        this.splitRowsButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.splitRowsButton.Click += new EventHandler(this.SplitRowsButton_Click);
        this.columnsGroup.Enabled = false;
        this.columnsGroup.Items.AddRange(new RadItem[4] { this.addColumnButton, this.deleteColumnsButton, this.splitByColumnButton, this.columnChooserButton });
        this.columnsGroup.Name = StringLookup.cls(-769628020);
        this.columnsGroup.Text = StringLookup.cls(-769627794);
        this.addColumnButton.AutoSize = false;
        this.addColumnButton.Bounds = new Rectangle(0, 0, 52, 66);
        this.addColumnButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769627823));
        this.addColumnButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.addColumnButton.Name = StringLookup.cls(-769627849);
        this.addColumnButton.Text = StringLookup.cls(-769645493);
        this.addColumnButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.addColumnButton.Click += new EventHandler(this.AddColumnButton_Click);
        this.deleteColumnsButton.AutoSize = false;
        this.deleteColumnsButton.Bounds = new Rectangle(0, 0, 52, 66);
        this.deleteColumnsButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769627869));
        this.deleteColumnsButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.deleteColumnsButton.Name = StringLookup.cls(-769627898);
        this.deleteColumnsButton.Text = StringLookup.cls(-769627256);
        this.deleteColumnsButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.deleteColumnsButton.Click += new EventHandler(this.DeleteColumnsButton_Click);
        this.splitByColumnButton.AutoSize = false;
        this.splitByColumnButton.Bounds = new Rectangle(0, 0, 52, 66);
        this.splitByColumnButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769627649));
        this.splitByColumnButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.splitByColumnButton.Name = StringLookup.cls(-769627693);
        this.splitByColumnButton.Text = StringLookup.cls(-769629149);
        this.splitByColumnButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.splitByColumnButton.Click += new EventHandler(this.SplitByColumnButton_Click);
        this.columnChooserButton.AutoSize = false;
        this.columnChooserButton.Bounds = new Rectangle(0, 0, 52, 66);
        this.columnChooserButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769627699));
        this.columnChooserButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.columnChooserButton.Name = StringLookup.cls(-769627729);
        this.columnChooserButton.Text = StringLookup.cls(-769627769);
        this.columnChooserButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.columnChooserButton.Click += new EventHandler(this.ColumnChooserButton_Click);
        this.dataGroup.Enabled = false;
        this.dataGroup.Items.AddRange(new RadItem[4] { this.headerRowButton, this.editHeadersButton, this.extractButton, this.mergeButton });
        this.dataGroup.Name = StringLookup.cls(-769627767);
        this.dataGroup.Text = StringLookup.cls(-769626537);
        this.headerRowButton.AutoSize = false;
        this.headerRowButton.Bounds = new Rectangle(0, 0, 61, 66);
        this.headerRowButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769626554));
        this.headerRowButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.headerRowButton.Name = StringLookup.cls(-769626590);
        this.headerRowButton.Text = StringLookup.cls(-769629899);
        this.headerRowButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.headerRowButton.Click += new EventHandler(this.HeaderRowButton_Click);
        this.editHeadersButton.AutoSize = false;
        this.editHeadersButton.Bounds = new Rectangle(0, 0, 78, 66);
        this.editHeadersButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769626620));
        this.editHeadersButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.editHeadersButton.Name = StringLookup.cls(-769626387);
        this.editHeadersButton.Text = StringLookup.cls(-769629916);
        this.editHeadersButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.editHeadersButton.Click += new EventHandler(this.EditHeadersButton_Click);
        this.extractButton.AutoSize = false;
        this.extractButton.Bounds = new Rectangle(0, 0, 56, 66);
        this.extractButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769626420));
        this.extractButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.extractButton.Name = StringLookup.cls(-769626451);
        this.extractButton.Text = StringLookup.cls(-769638697);
        this.extractButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.extractButton.Click += new EventHandler(this.ExtractButton_Click);
        this.mergeButton.AutoSize = false;
        this.mergeButton.Bounds = new Rectangle(0, 0, 56, 66);
        this.mergeButton.Enabled = false;
        this.mergeButton.Image = (Image)resourceManager.GetObject(StringLookup.cls(-769626492));
        this.mergeButton.ImageAlignment = ContentAlignment.MiddleCenter;
        this.mergeButton.Name = StringLookup.cls(-769626268);
        this.mergeButton.Text = StringLookup.cls(-769627284);
        this.mergeButton.TextImageRelation = TextImageRelation.ImageAboveText;
        this.mergeButton.Click += new EventHandler(this.MergeButton_Click);
        this.statusStrip.Items.AddRange(new RadItem[5] { this.sheetCountCaptionLabel, this.sheetCountLabel, this.statusSeparator, this.rowCountCaptionLabel, this.rowCountLabel });
        this.statusStrip.Location = new Point(0, 597);
        this.statusStrip.Name = StringLookup.cls(-769626278);
        this.statusStrip.Size = new Size(1044, 26);
        this.statusStrip.SizingGrip = false;
        this.statusStrip.TabIndex = 1;
        this.sheetCountCaptionLabel.Name = StringLookup.cls(-769626315);
        this.statusStrip.SetSpring(this.sheetCountCaptionLabel, false);
        this.sheetCountCaptionLabel.Text = StringLookup.cls(-769626322);
        this.sheetCountCaptionLabel.TextWrap = true;
        this.sheetCountLabel.Name = StringLookup.cls(-769626351);
        this.statusStrip.SetSpring(this.sheetCountLabel, false);
        this.sheetCountLabel.Text = string.Empty;
        this.sheetCountLabel.TextAlignment = ContentAlignment.TopLeft;
        this.sheetCountLabel.TextWrap = true;
        this.statusSeparator.AccessibleDescription = StringLookup.cls(-769626366);
        this.statusSeparator.AccessibleName = StringLookup.cls(-769626366);
        this.statusSeparator.Name = StringLookup.cls(-769626366);
        this.statusStrip.SetSpring(this.statusSeparator, false);
        this.statusSeparator.VisibleInOverflowMenu = false;
        this.rowCountCaptionLabel.Name = StringLookup.cls(-769626137);
        this.statusStrip.SetSpring(this.rowCountCaptionLabel, false);
        this.rowCountCaptionLabel.Text = StringLookup.cls(-769626160);
        this.rowCountCaptionLabel.TextWrap = true;
        this.rowCountLabel.AccessibleDescription = StringLookup.cls(-769650896);
        this.rowCountLabel.AccessibleName = StringLookup.cls(-769650896);
        this.rowCountLabel.Name = StringLookup.cls(-769649940);
        this.statusStrip.SetSpring(this.rowCountLabel, false);
        this.rowCountLabel.TextAlignment = ContentAlignment.TopLeft;
        this.rowCountLabel.TextWrap = true;
        this.mainPanel.Controls.Add(this.pageView);
        this.mainPanel.Dock = DockStyle.Fill;
        this.mainPanel.Location = new Point(0, 167);
        this.mainPanel.Name = StringLookup.cls(-769626175);
        this.mainPanel.Size = new Size(1044, 430);
        this.mainPanel.TabIndex = 2;
        this.pageView.Dock = DockStyle.Fill;
        this.pageView.Location = new Point(0, 0);
        this.pageView.Name = StringLookup.cls(-769626188);
        this.pageView.Size = new Size(1044, 430);
        this.pageView.TabIndex = 0;
        this.pageView.PageAdded += new EventHandler<RadPageViewEventArgs>(this.PageView_PageAdded);
        this.pageView.PageRemoved += new EventHandler<RadPageViewEventArgs>(this.PageView_PageRemoved);
        this.pageView.SelectedPageChanged += new EventHandler(this.PageView_SelectedPageChanged);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1044, 623);
        this.Controls.Add(this.mainPanel);
        this.Controls.Add(this.statusStrip);
        this.Controls.Add(this.ribbonBar);
        this.Icon = (Icon)resourceManager.GetObject(StringLookup.cls(-769626203));
        this.Name = StringLookup.cls(-769626220);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringLookup.cls(-769646927);
        this.WindowState = FormWindowState.Maximized;
        this.Load += new EventHandler((object sender, EventArgs e) =>
        {
            RibbonBarExtensions.ApplyCompactLayout(this.RibbonBar);
            StatusNotifier.SetTitle(StringLookup.cls(-769646927));
            StatusNotifier.SetOwner(this);
            SpreadsheetInfo.SetLicense(StringLookup.cls(-769640381));
            RadPageViewStripElement viewElement = (RadPageViewStripElement)this.pageView.ViewElement;
            viewElement.StripButtons = StripViewButtons.LeftScroll | StripViewButtons.RightScroll | StripViewButtons.ItemList;
            viewElement.ItemContainer.ButtonsPanel.ItemListButton.ToolTipText = StringLookup.cls(-769630114);
            this.SetToolTips();
            RowChecks.CompilePattern();
            this.pages = this.pageView.Pages;
        });
        this.ribbonBar.EndInit();
        ((System.ComponentModel.ISupportInitialize)this.statusStrip).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.mainPanel).EndInit();
        this.mainPanel.ResumeLayout(false);
        this.pageView.EndInit();
        ((System.ComponentModel.ISupportInitialize)this).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
