/*
 * Writes one or more DataTables to a GemBox workbook, one worksheet per table, and saves it in the
 * chosen format. ExportWorkbook resolves the target path by adding the format's extension or
 * asking through a save dialog. It then inserts each table with a bold yellow header, a frozen top
 * row, date formatting and column sizing, saves, and may offer to open the result. The static
 * constructor fills the arrays indexed by ExportFormat and sets the GemBox license before any
 * workbook is made. wrappedColumns is static scratch state, so exports must not run concurrently.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using Telerik.WinControls;

internal static class ExcelExport
{
    /// <summary>
    /// Extension texts indexed by (int)ExportFormat; their order must match the enum, since the
    /// format is used directly as the index.
    /// </summary>
    private static readonly string[] extensions;

    private static readonly string[] filters;

    /// <summary>
    /// Indexes of fixed-width columns on the sheet being built; their header cells get wrapped
    /// text.
    /// </summary>
    private static HashSet<int> wrappedColumns;

    static ExcelExport()
    {
        extensions = new string[7] { Strings.Get(1739838625), Strings.Get(1739838644), Strings.Get(1739838655), Strings.Get(1739838594), Strings.Get(1739838613), Strings.Get(1739844602), Strings.Get(1739838616) };
        filters = new string[7] { Strings.Get(1739838691), Strings.Get(1739838658), Strings.Get(1739838509), Strings.Get(1739838475), Strings.Get(1739838586), Strings.Get(1739844558), Strings.Get(1739839394) };
        wrappedColumns = new HashSet<int>();
        SpreadsheetInfo.SetLicense(Strings.Get(1739846253));
    }

    /// <summary>
    /// Returns false when several tables are given for a format other than Xlsx or Xls, when the
    /// dialog is cancelled, when the format has no save options, or when saving throws; returns
    /// true once saved. A passed-in xls receives the new sheets after any it already holds.
    /// </summary>
    public static bool ExportWorkbook(IList<DataTable> rg, ExportFormat format, string file, bool forceDialog, bool applyDocumentInfo, ExcelFile xls)
    {
        if (rg.Count > 1 && format != ExportFormat.Xlsx && format != ExportFormat.Xls)
        {
            return false;
        }
        // A blank path always forces the dialog; otherwise a missing extension is appended, so
        // "report" becomes "report" followed by extensions[(int)format].
        if (string.IsNullOrWhiteSpace(file))
        {
            forceDialog = true;
        }
        else
        {
            string text = extensions[(int)format];
            if (!file.EndsWith(text, StringComparison.OrdinalIgnoreCase))
            {
                file += text;
            }
        }
        if (forceDialog)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = filters[(int)format];
                saveFileDialog.FileName = Path.GetFileName(file);
                saveFileDialog.InitialDirectory = ((!string.IsNullOrWhiteSpace(file)) ? Path.GetDirectoryName(file) : string.Empty);
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                file = saveFileDialog.FileName;
            }
        }
        if (xls == null)
        {
            xls = new ExcelFile();
        }
        // Header heights of 35 and 40 pixels converted to twips; the taller one is used when a
        // sheet has wrapped header cells.
        int num = (int)LengthUnitConverter.Convert(35.0, LengthUnit.Pixel, LengthUnit.Twip);
        int num2 = (int)LengthUnitConverter.Convert(40.0, LengthUnit.Pixel, LengthUnit.Twip);
        // One header style shared by every sheet: centered, top-aligned, solid yellow fill, black
        // bold (weight 700) text and thin black borders.
        CellStyle cellStyle = new CellStyle();
        cellStyle.HorizontalAlignment = HorizontalAlignmentStyle.Center;
        cellStyle.VerticalAlignment = VerticalAlignmentStyle.Top;
        cellStyle.FillPattern.SetSolid(System.Drawing.Color.Yellow);
        cellStyle.Font.Color = System.Drawing.Color.Black;
        cellStyle.Font.Weight = 700;
        cellStyle.Borders.SetBorders(MultipleBorders.Outside | MultipleBorders.Bottom, System.Drawing.Color.Black, LineStyle.Thin);
        // Frozen split below row 0 so the header stays in view; the same panes object is assigned
        // to each sheet.
        WorksheetPanes worksheetPanes = new WorksheetPanes(PanesState.Frozen, 0f, 1f, Strings.Get(1739839379), PanePosition.BottomLeft);
        for (int i = 0; i < rg.Count; i++)
        {
            // Becomes true once any column of this table needs its DateTime values turned into
            // text by the converter below.
            bool flag = false;
            DataTable dataTable = rg[i];
            DataColumnCollection columns = dataTable.Columns;
            if (columns.Contains(Strings.Get(1739844459)))
            {
                DataColumn dataColumn = columns[Strings.Get(1739844459)];
                if (dataColumn.DataType == typeof(DateTime))
                {
                    DateColumns.MarkAsDate(dataColumn);
                    flag = true;
                }
            }
            if (columns.Contains(Strings.Get(1739839460)))
            {
                DataColumn dataColumn2 = columns[Strings.Get(1739839460)];
                if (dataColumn2.DataType == typeof(DateTime))
                {
                    DateColumns.MarkAsDateTime(dataColumn2);
                    flag = true;
                }
            }
            // Even without the two named columns, columns already marked as date or date-time
            // still turn on conversion.
            if (!flag)
            {
                for (int j = 0; j < columns.Count; j++)
                {
                    DataColumn dataColumn3 = columns[j];
                    if (DateColumns.IsDate(dataColumn3) || DateColumns.IsDateTime(dataColumn3))
                    {
                        flag = true;
                        break;
                    }
                }
            }
            InsertDataTableOptions insertDataTableOptions = new InsertDataTableOptions
            {
                ColumnHeaders = true
            };
            if (flag)
            {
                // DateTime values in date columns and in date-time columns are written as strings
                // in two different formats; any other value, such as DBNull, passes through
                // unchanged.
                insertDataTableOptions.DataTableCellToExcelCellConverting += delegate (object s, DataTableCellToExcelCellConvertingEventArgs eargs)
                {
                    DataColumn dataColumn6 = eargs.DataTable.Columns[eargs.DataTableColumnIndex];
                    object dataTableValue;
                    if (DateColumns.IsDate(dataColumn6))
                    {
                        dataTableValue = eargs.DataTableValue;
                        if (dataTableValue is DateTime dateTime)
                        {
                            eargs.ExcelCellValue = dateTime.ToString(Strings.Get(1739844086));
                        }
                    }
                    else if (DateColumns.IsDateTime(dataColumn6))
                    {
                        dataTableValue = eargs.DataTableValue;
                        if (dataTableValue is DateTime dateTime2)
                        {
                            eargs.ExcelCellValue = dateTime2.ToString(Strings.Get(1739838802));
                        }
                    }
                };
            }
            // The sheet name comes from the first extended property found, then the second, then
            // TableName.
            PropertyCollection extendedProperties = dataTable.ExtendedProperties;
            string text2 = dataTable.TableName;
            if (extendedProperties.ContainsKey(Strings.Get(1739839471)))
            {
                text2 = (string)extendedProperties[Strings.Get(1739839471)];
            }
            else if (extendedProperties.ContainsKey(Strings.Get(1739839484)))
            {
                text2 = (string)extendedProperties[Strings.Get(1739839484)];
            }
            // Blank or already used names become a prefix plus the next sheet number, so a third
            // sheet (Count 2) gets 3; any other name is cut to Excel's 31-character limit.
            if (string.IsNullOrWhiteSpace(text2) || xls.Worksheets.Contains(text2))
            {
                text2 = Strings.Get(1739839424) + (xls.Worksheets.Count + 1);
            }
            else if (text2.Length > 31)
            {
                text2 = text2.Substring(0, 31);
            }
            ExcelWorksheet excelWorksheet = xls.Worksheets.Add(text2);
            int num3 = excelWorksheet.InsertDataTable(dataTable, insertDataTableOptions);
            int count = columns.Count;
            // Only the first min(num3, 32) rows feed AutoFit, num3 being what InsertDataTable
            // returned: 100 measures rows 0–31, while 10 measures rows 0–9.
            int num4 = ((num3 < 32) ? num3 : 32);
            ExcelRow row = excelWorksheet.Rows[0];
            ExcelRow excelRow = excelWorksheet.Rows[num4 - 1];
            for (int k = 0; k < count; k++)
            {
                DataColumn dataColumn4 = columns[k];
                if (dataColumn4.DataType != typeof(string) || DateColumns.IsCentered(dataColumn4))
                {
                    excelWorksheet.Columns[k].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                }
                // Fixed-width columns skip AutoFit and are recorded so that their header cell
                // wraps.
                if (DateColumns.TryGetFixedWidth(dataColumn4, out var fixedWidth))
                {
                    excelWorksheet.Columns[k].Width = fixedWidth;
                    wrappedColumns.Add(k);
                    continue;
                }
                excelWorksheet.Columns[k].AutoFit(1.0, row, excelRow);
                // AutoFit results under 1024 width units are raised to 1024.
                if (excelWorksheet.Columns[k].Width < 1024)
                {
                    excelWorksheet.Columns[k].Width = 1024;
                }
            }
            if (wrappedColumns.Count == 0)
            {
                excelWorksheet.Rows[0].Height = num;
            }
            else
            {
                excelWorksheet.Rows[0].Height = num2;
            }
            for (int l = 0; l < count; l++)
            {
                excelWorksheet.Cells[0, l].Style = cellStyle;
                if (wrappedColumns.Contains(l))
                {
                    excelWorksheet.Cells[0, l].Style.WrapText = true;
                }
            }
            // Cleared so the next sheet does not wrap its headers by this sheet's column indexes.
            wrappedColumns.Clear();
            excelWorksheet.Panes = worksheetPanes;
            excelWorksheet.PrintOptions.PrintGridlines = true;
            excelWorksheet.PrintOptions.FitWorksheetWidthToPages = 1;
            IgnoreNumberErrors(excelWorksheet);
        }
        if (applyDocumentInfo)
        {
            DocumentInfo.ApplyProperties(xls);
        }
        SaveOptions saveOptions;
        // A format without a case returns false after the sheets were already added, leaving a
        // passed-in xls changed but unsaved.
        switch (format)
        {
            case ExportFormat.Csv:
                saveOptions = SaveOptions.CsvDefault;
                break;
            case ExportFormat.Html:
                saveOptions = SaveOptions.HtmlDefault;
                break;
            case ExportFormat.Ods:
                saveOptions = SaveOptions.OdsDefault;
                break;
            case ExportFormat.Pdf:
                saveOptions = SaveOptions.PdfDefault;
                break;
            case ExportFormat.Xls:
                saveOptions = SaveOptions.XlsDefault;
                break;
            case ExportFormat.Xlsx:
                saveOptions = SaveOptions.XlsxDefault;
                break;
            case ExportFormat.Xps:
                saveOptions = SaveOptions.XpsDefault;
                break;
            default:
                return false;
        }
        // Save errors are swallowed: the caller sees only false, with no message.
        try
        {
            xls.Save(file, saveOptions);
        }
        catch
        {
            return false;
        }
        // The open prompt appears only when the path came from the dialog.
        if (forceDialog)
        {
            OfferOpen(Strings.Get(1739844365), file);
        }
        return true;
    }

    /// <summary>
    /// Marks the whole used range, written as its start and end positions joined by a separator
    /// text, so number-stored-as-text errors are ignored there.
    /// </summary>
    public static void IgnoreNumberErrors(ExcelWorksheet xlsSheet)
    {
        CellRange usedCellRange = xlsSheet.GetUsedCellRange(includeInsertedCells: false);
        xlsSheet.IgnoredErrors.Add(usedCellRange.StartPosition + Strings.Get(1739839445) + usedCellRange.EndPosition, IgnoredErrorTypes.NumberStoredAsText);
    }

    /// <summary>
    /// Asks with Yes/No/Cancel: Yes opens the file through the shell, No opens its folder, and
    /// Cancel does nothing; a launch failure shows the exception message in an error box.
    /// </summary>
    public static void OfferOpen(string completeMessage, string filepath)
    {
        switch (Dialogs.Ask(completeMessage, Strings.Get(1739839453), Strings.Get(1739839277), MessageBoxButtons.YesNoCancel))
        {
        case DialogResult.Yes:
            try
            {
                Process.Start(filepath);
            }
            catch (Exception ex2)
            {
                RadMessageBox.Show(Strings.Get(1739839295) + ex2.Message, Strings.Get(1739839453), MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            break;
        case DialogResult.No:
            try
            {
                Process.Start(Path.GetDirectoryName(filepath));
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(Strings.Get(1739839352) + ex.Message, Strings.Get(1739839277), MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            break;
        }
    }
}
