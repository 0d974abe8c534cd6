using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SELTAVO_Visual_Analysis_Tool;
using SELTAVOLib;
using GemBox.Spreadsheet;
using Telerik.WinControls;

/// <summary>
/// Exports DataTables through GemBox.Spreadsheet, one worksheet per table, each with a styled and
/// frozen header row.
/// </summary>
static class ExcelExporter
{
    /// <summary>
    /// Both arrays are indexed by (int)ExportFormat, so they must list formats in the same order as
    /// that enum: CSV, HTML, HTMLX, PDF, XLS, XLSX, XPS.
    /// </summary>
    static readonly string[] extns = { ".CSV", ".HTML", ".HTM", ".PDF", ".XLS", ".XLSX", ".XPS" },
                      filters = { "CSV Sheet (*.csv)|*.csv", "HTML Documents (*.html)|*.html", "HTMLX Documents (*.HTM)|*.HTM",
                                  "PDF Documents (*.PDF)|*.PDF", "Excel 97-2003 Workbooks (*.XLS)|*.XLS", "Excel Workbooks (*.XLSX)|*.XLSX", "XPS File (*.XPS)|*.XPS" };

    /// <summary>
    /// Indexes of fixed-width columns in the table being written. The set is static, so it must be
    /// cleared after each sheet or the indexes carry into the next table.
    /// </summary>
    static HashSet<int> colsWidthWrap = new HashSet<int>();

    // Constructor
    static ExcelExporter()
    {
        SpreadsheetInfo.SetLicense("FREE-LIMITED-KEY"); // For more information check: https://www.gemboxsoftware.com/spreadsheet/examples/122
    }

    // Public Methods

    /// <summary>
    /// Writes the provided <paramref name="dtSource"/> (<see cref="DataTable"/>) to the specified file <paramref name="filePath"/> using the specified output format <paramref name="outputType"/>
    /// </summary>
    /// <param name="dtSource">The <see cref="DataTable"/>, containing data, which needs to be exported</param>
    /// <param name="outputType">The selected format in which the resultant file would be generated</param>
    /// <param name="filePath">The file path, where the resultant file would be saved, can be <see langword="null"/> or empty, if <paramref name="promptUser"/> is <see langword="true"/></param>
    /// <param name="promptUser">Set this parameter to <see langword="true"/> to show <see cref="SaveFileDialog"/> to user to specify a path, this will ignore specified <paramref name="filePath"/>. Else, to write to the path specified in the <paramref name="filePath"/> parameter silently, set this to <see langword="false"/></param>
    /// <param name="openOnComplete">Set this parameter to <see langword="true"/> to open the file once exported, set this to <see langword="false"/> to disable this.</param>
    /// <param name="ef">Specify an existing <see cref="ExcelFile"/> to write existing <see cref="ExcelFile"/> same format (CSV, HTML, HTMLX, PDF, XLS, XLSX, XPS). You can also use this parameter to export all files as one in Excel-compatible format (XLS, XLSX). Use <see langword="null"/> to create new <see cref="ExcelFile"/> everytime.</param>
    public static bool ExportTables(IList<DataTable> dtSource, ExportFormat outputType, string filePath, bool promptUser, bool openOnComplete, ExcelFile ef)
    {
        #region Checks
        // Only workbook formats can hold several sheets, so several tables in any other format
        // return false before anything is written.
        if (dtSource.Count > 1 && outputType != ExportFormat.XLSX && outputType != ExportFormat.XLS)
            return false;

        // An empty path forces the dialog. Otherwise the extension is appended unless already
        // present in any case, so "calls" with PDF becomes "calls.PDF".
        if (string.IsNullOrWhiteSpace(filePath))
            promptUser = true;
        else
        {
            string extn = extns[(int)outputType];
            if (!filePath.EndsWith(extn, StringComparison.OrdinalIgnoreCase))
                filePath += extn; // Add selected extension
        }
        #endregion

        if (promptUser)
        {
            using (var sfd = new SaveFileDialog
            {
                Filter = filters[(int)outputType],
                FileName = Path.GetFileName(filePath),
                InitialDirectory = string.IsNullOrWhiteSpace(filePath) ? string.Empty : Path.GetDirectoryName(filePath)
            })
            {
                if (sfd.ShowDialog() != DialogResult.OK)
                    return false;

                // The chosen path replaces filePath, so the save and the open prompt both use it.
                filePath = sfd.FileName;
            }
        }

        #region Excel Writing
        // A passed workbook gets the new sheets added beside its existing ones.
        if (ef == null)
            ef = new ExcelFile();

        // Header heights in pixels, converted to twips for GemBox. The taller one is used when any
        // header cell wraps.
        const int rowHeight1 = 35, rowHeight2 = 40;
        int minRowHeight1 = (int)LengthUnitConverter.Convert(rowHeight1, LengthUnit.Pixel, LengthUnit.Twip);
        int minRowHeight2 = (int)LengthUnitConverter.Convert(rowHeight2, LengthUnit.Pixel, LengthUnit.Twip);
        int i;

        CellStyle styleTitle = new CellStyle
        {
            HorizontalAlignment = HorizontalAlignmentStyle.Center,
            VerticalAlignment = VerticalAlignmentStyle.Top,
            Font = { Color = (SpreadsheetColor)Color.Black, Weight = ExcelFont.BoldWeight }
        };
        styleTitle.FillPattern.SetSolid((SpreadsheetColor)Color.Yellow);
        styleTitle.Borders.SetBorders(MultipleBorders.Outside, (SpreadsheetColor)Color.Black, LineStyle.Thin);
        // Freezes zero columns and one row, so scrolling starts at A2.
        WorksheetPanes titleRow = new WorksheetPanes(PanesState.Frozen, 0, 1, "A2", PanePosition.BottomLeft); // Freeze Title Row (First Row)

        int cols;
        DataTable dtGrid;
        DataColumnCollection cellColls;

        for (int idx = 0; idx < dtSource.Count; idx++)
        {
            bool dateIncluded = false;

            dtGrid = dtSource[idx];
            cellColls = dtGrid.Columns;

            // Start time gets the date-and-time stamp format and end time gets time only, but only
            // when the column really holds DateTime.
            if (cellColls.Contains(KnwnColNames.seltavoStartTime))
            {
                var startCol = cellColls[KnwnColNames.seltavoStartTime];
                if (startCol.DataType == typeof(DateTime))
                {
                    ColumnHelpers.MarkDateTimeStampColumn(startCol);
                    dateIncluded = true;
                }
            }
            if (cellColls.Contains(KnwnColNames.seltavoEndTime))
            {
                var endCol = cellColls[KnwnColNames.seltavoEndTime];
                if (endCol.DataType == typeof(DateTime))
                {
                    ColumnHelpers.MarkTimeOnlyColumn(endCol);
                    dateIncluded = true;
                }
            }

            // Columns marked earlier by other code still need the converter.
            if (!dateIncluded)
            {
                // Look for any column that needs date or time formatting
                for (int col = 0; col < cellColls.Count; col++)
                {
                    var column = cellColls[col];
                    if (ColumnHelpers.IsDateTimeStampColumn(column) || ColumnHelpers.IsTimeOnlyColumn(column))
                    {
                        dateIncluded = true;
                        break;
                    }
                }
            }

            InsertDataTableOptions opt = new InsertDataTableOptions { ColumnHeaders = true };

            // The handler is attached only when a date column exists. It writes DateTime values as
            // formatted strings, so those cells hold text rather than Excel dates.
            if (dateIncluded)
                opt.DataTableCellToExcelCellConverting += (sender, e) =>
                {
                    DataColumn col = e.DataTable.Columns[e.DataTableColumnIndex];

                    if (ColumnHelpers.IsDateTimeStampColumn(col))
                    {
                        object val = e.DataTableValue;
                        if (val is DateTime dateTime)
                            e.ExcelCellValue = dateTime.ToString(Utilities.StandardDateTimeStampExport);
                    }
                    else if (ColumnHelpers.IsTimeOnlyColumn(col))
                    {
                        object val = e.DataTableValue;
                        if (val is DateTime time)
                            e.ExcelCellValue = time.ToString(Utilities.StandardTimeFormat);
                    }
                };

            #region Write Title

            var dsProps = dtGrid.ExtendedProperties;
            string wsName = dtGrid.TableName;
            if (dsProps.ContainsKey(KnwnExternalExcelProps.sheetName))
                wsName = (string)dsProps[KnwnExternalExcelProps.sheetName];
            else if (dsProps.ContainsKey(KnwnExternalExcelProps.sheetNameAlt))
                wsName = (string)dsProps[KnwnExternalExcelProps.sheetNameAlt];

            // A blank or already-used name becomes "Sheet" plus the next count, so the third sheet
            // is "Sheet3". Longer names are cut to 31 characters.
            if (string.IsNullOrWhiteSpace(wsName) || ef.Worksheets.Contains(wsName))
                wsName = "Sheet" + (ef.Worksheets.Count + 1);
            else if (wsName.Length > 31) // Excel worksheet name limit
                wsName = wsName.Substring(0, 31);

            ExcelWorksheet ws = ef.Worksheets.Add(wsName);
            int rows = ws.InsertDataTable(dtSource[idx], opt);

            // Columns come from the table, so any existing data on the sheet does not change the
            // count.
            cols = cellColls.Count; // Not simply using 'ws.CalculateMaxUsedColumns' because _this 'ws' worksheet may have other data too.
            // Auto-fit samples at most the first 32 rows, which keeps the cost bounded on large
            // tables.
            int RC = rows < 32 ? rows : 32;
            ExcelRow r1 = ws.Rows[0], rXX = ws.Rows[RC - 1];

            // Fix column widths according to column name  and content
            for (i = 0; i < cols; i++)
            {
                var col = cellColls[i];
                if (col.DataType != typeof(string) || ColumnHelpers.IsDurationColumn(col)) // Center align special columns, have shorter fixed-lengths, to improve readability
                    ws.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;

                if (ColumnHelpers.TryGetExcelColumnWidth(col, out int colWidth))
                {
                    ws.Columns[i].Width = colWidth;
                    colsWidthWrap.Add(i); // Wrap data when it's too long
                }
                else
                {
                    // Width is fitted to the sampled rows, then raised to at least 1024 units so
                    // short columns stay readable.
                    ws.Columns[i].AutoFit(1, r1, rXX);

                    int wdth = ws.Columns[i].Width;
                    if (wdth < 1024)
                        ws.Columns[i].Width = 1024;
                }
            }
            // Set after the loop, because only then is it known whether any column wraps.
            ws.Rows[0].Height = colsWidthWrap.Count == 0 ? minRowHeight1 : minRowHeight2;

            #endregion

            // Style Center Title
            for (i = 0; i < cols; i++)
            {
                ws.Cells[0, i].Style = styleTitle;

                if (colsWidthWrap.Contains(i))
                    ws.Cells[0, i].Style.WrapText = true;
            }
            // Reset here so the next table starts with no wrapped columns.
            colsWidthWrap.Clear();

            ws.Panes = titleRow; // Freeze the title row

            ws.PrintOptions.PrintGridlines = true;
            ws.PrintOptions.FitWorksheetWidthToPages = 1;
            // Marks the whole used range, because converted dates and other numeric-looking text
            // would otherwise be flagged.
            IgnoreErrorsOnUsedRange(ws);
        }

        if (openOnComplete)
            ExcelWorkbookSetup.OpenInSelfApp(ef);

        SaveOptions saveOpts = null;
        // An unmapped format returns false without saving.
        switch (outputType)
        {
            case ExportFormat.CSV:
                saveOpts = SaveOptions.CsvDefault;
                break;
            case ExportFormat.HTML:
                saveOpts = SaveOptions.HtmlDefault;
                break;
            case ExportFormat.HTMLX:
                saveOpts = SaveOptions.HtmlDefault;
                break;
            case ExportFormat.PDF:
                saveOpts = SaveOptions.PdfDefault;
                break;
            case ExportFormat.XLS:
                saveOpts = SaveOptions.XlsDefault;
                break;
            case ExportFormat.XLSX:
                saveOpts = SaveOptions.XlsxDefault;
                break;
            case ExportFormat.XPS:
                saveOpts = SaveOptions.XpsDefault;
                break;
            default:
                return false;
        }

        // Any save failure, such as a locked file or a bad path, is reported only as false.
        try
        {
            ef.Save(filePath, saveOpts);
        }
        catch
        {
            return false;
        }
        #endregion

        // The open prompt is offered only when the user picked the path in the dialog.
        if (promptUser)
            PromptOpenFile("File Export", filePath);

        return true;
    }

    /// <summary>
    /// Automatically ignore number to Text errors on the provided worksheet
    /// </summary>
    public static void IgnoreErrorsOnUsedRange(ExcelWorksheet ws)
    {
        CellRange cr = ws.GetUsedCellRange(false);
        // The range is written as "start:end" from the used range at the time of the call, so
        // cells added later are not covered.
        ws.IgnoredErrors.Add(cr.StartPosition + ":" + cr.EndPosition, IgnoredErrorTypes.NumberStoredAsText);
    }

    /// <summary>
    /// Opens the specified file path in the associated program  or in the file location
    /// </summary>
    public static void PromptOpenFile(string operation, string filePath)
    {
        // Yes opens the file and No opens its folder. Cancel does nothing. Launch errors are shown
        // in a message box rather than thrown.
        switch (MessageService.ShowQuestion(operation, "Do you want to open the file in default program? (Press No to show File Location)", "File Export", MessageBoxButtons.YesNoCancel))
        {
            case DialogResult.Yes:
                try { System.Diagnostics.Process.Start(filePath); }
                catch (Exception ex)
                {
                    RadMessageBox.Show("Error trying to open file in default program\r\n" + ex.Message,
                   "Do you want to open the file in default program? (Press No to show File Location)", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                break;
            case DialogResult.No:
                try { System.Diagnostics.Process.Start(Path.GetDirectoryName(filePath)); }
                catch (Exception ex)
                {
                    RadMessageBox.Show("Error trying to open file location\r\n" + ex.Message,
                   "File Export", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                break;
        }
    }
}
