/*
 * Provides data plumbing for the rest of the program: a line reader that drops marked lines,
 * SQLite helpers that load query results into DataTables or bulk-insert a DataTable into a new
 * table, phone-number classifiers that build location or mobile-carrier entries, and an exporter
 * that writes DataTables as styled worksheets. SqliteHelper.TryReadTable opens a file connection
 * and hands it to TryQueryTable, and TryQueryFile and TryQueryConnection pass the loaded table to
 * a callback and then dispose it. LookupLoader uses TryQueryFile from its static constructor to
 * fill NameLookup. SpreadsheetExporter keeps a static scratch set of wrapped columns that every
 * export call reuses and clears after each worksheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using PhoneNumbers;
using SharpConfig;
using Telerik.WinControls;

/// <summary>
/// Filters lines as they are read: a line starting with the header marker is returned the first
/// time and skipped after that, a line starting with the skip marker is always dropped, and any
/// other line is returned as is. A null from the base reader ends the loop and is passed on, so end
/// of stream still reads as null.
/// </summary>
internal sealed class SkippingLineReader : StreamReader {
    /// <summary>
    /// Belongs to this reader instance, so each new reader returns its own first header line again.
    /// </summary>
    private bool isFirstHeader = true;
    public SkippingLineReader(string path) : base(path) {
    }
    public override string ReadLine() {
        string line;
        while (true) {
            line = base.ReadLine();
            if (line == null) {
                break;
            }
            // The header test runs before the skip test, so a line that starts with the header
            // marker is never handled by the skip rule.
            if (line.StartsWith(StringTable.Get(1064369820), StringComparison.Ordinal)) {
                if (!isFirstHeader) {
                    continue;
                }
                isFirstHeader = false;
                break;
            }
            // Only lines that begin with the skip marker fall through to the next iteration; every
            // other line ends the loop and is returned.
            if (!line.StartsWith(StringTable.Get(1064369836), StringComparison.Ordinal)) {
                break;
            }
        }
        return line;
    }
    /// <summary>
    /// Opens its own reader and looks at no more than the first three lines, matching the marker as
    /// a case-insensitive substring anywhere in the line. A file with fewer lines stops early and
    /// returns false.
    /// </summary>
    public static bool FileHasMarker(string path) {
        using (StreamReader reader = File.OpenText(path)) {
            for (int lineIndex = 0; lineIndex < 3; lineIndex++) {
                string line = reader.ReadLine();
                if (line == null) {
                    break;
                }
                if (line.IndexOf(StringTable.Get(1064369843), StringComparison.OrdinalIgnoreCase) != -1) {
                    return true;
                }
            }
        }
        return false;
    }
}

internal static class SqliteHelper {
    /// <summary>
    /// Reading the library version string goes through the SQLite provider. Any exception it raises
    /// is reported to the user and turned into false instead of being rethrown.
    /// </summary>
    public static bool IsSqliteAvailable() {
        try {
            return !string.IsNullOrEmpty(SQLiteConnection.SQLiteVersion);
        } catch {
            ApplicationUi.ShowError(StringTable.Get(1064365758));
            return false;
        }
    }
    /// <summary>
    /// A path that begins with the first prefix but not the second gets the first prefix added in
    /// front once more. The connection uses synchronous mode off and journal mode off, which
    /// favours write speed over protection against interrupted writes.
    /// </summary>
    public static string BuildConnectionString(string path) {
        if (path.StartsWith(StringTable.Get(1064365779)) && !path.StartsWith(StringTable.Get(1064365784))) {
            path = StringTable.Get(1064365779) + path;
        }
        SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder() { DataSource = path, SyncMode = SynchronizationModes.Off, JournalMode = SQLiteJournalModeEnum.Off };
        return builder.ToString();
    }
    /// <summary>
    /// Returns false with a null table when the file does not exist, or when opening or querying
    /// fails, because those exceptions are swallowed. The table is fully loaded before the
    /// connection is disposed, so the caller can still use it.
    /// </summary>
    public static bool TryReadTable(string path, string query, out DataTable table) {
        if (File.Exists(path)) {
            using (SQLiteConnection connection = new SQLiteConnection(BuildConnectionString(path))) {
                try {
                    connection.Open();
                    return TryQueryTable(connection, query, out table);
                } catch {
                }
            }
        }
        table = null;
        return false;
    }
    public static bool TryQueryTable(SQLiteConnection connection, string query, out DataTable table) {
        // A query that does not contain the fixed token, matched case-insensitively, is wrapped
        // between two fixed fragments before it runs.
        if (query.IndexOf(StringTable.Get(1064365807), StringComparison.OrdinalIgnoreCase) == -1) {
            query = StringTable.Get(1064365808) + query + StringTable.Get(1064365578);
        }
        try {
            table = new DataTable();
            using (SQLiteCommand command = new SQLiteCommand(query, connection)) {
                // DataTable.Load reads every row into memory, so the result no longer depends on
                // the open command.
                table.Load(command.ExecuteReader());
            }
            return true;
        } catch {
            table = null;
            return false;
        }
    }
    /// <summary>
    /// The callback runs only after a successful load, and the table is disposed as soon as it
    /// returns, so the callback must not keep a reference to it. Exceptions thrown by the callback
    /// are not caught here and reach the caller.
    /// </summary>
    public static bool TryQueryFile(string path, string query, Action<DataTable> action) {
        DataTable table;
        if (TryReadTable(path, query, out table)) {
            using (table) {
                action(table);
            }
            return true;
        }
        return false;
    }
    public static bool TryQueryConnection(SQLiteConnection connection, string query, Action<DataTable> action) {
        DataTable table;
        if (TryQueryTable(connection, query, out table)) {
            using (table) {
                action(table);
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Runs one fixed query and collects one string column. It reports false both on failure and
    /// when the query returns no rows.
    /// </summary>
    public static bool TryReadTableNames(string path, out List<string> names) {
        DataTable table;
        if (TryReadTable(path, StringTable.Get(1064365586), out table)) {
            using (table) {
                return CollectNames(table, out names);
            }
        }
        names = null;
        return false;
    }
    public static bool TryReadTableNamesFromConnection(SQLiteConnection connection, out List<string> names) {
        DataTable table;
        if (TryQueryTable(connection, StringTable.Get(1064365586), out table)) {
            using (table) {
                return CollectNames(table, out names);
            }
        }
        names = null;
        return false;
    }
    /// <summary>
    /// Each value is cast straight to string, so a DBNull in the name column throws instead of
    /// being skipped. The return value is false for an empty result.
    /// </summary>
    private static bool CollectNames(DataTable table, out List<string> names) {
        names = new List<string>(table.Rows.Count);
        DataColumn nameColumn = table.Columns[StringTable.Get(1064365671)];
        for (int rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++) {
            names.Add((string)table.Rows[rowIndex][nameColumn]);
        }
        return names.Count != 0;
    }
    /// <summary>
    /// Builds a create statement and a parameterised insert statement from format strings that take
    /// the table name, then creates the table and inserts every row. Each column adds a
    /// name-and-type fragment to the create text and a numbered placeholder to the insert text.
    /// Parameters are named by column index, so a three-column table uses "0", "1" and "2". Errors
    /// are not caught: the method either throws or returns true.
    /// </summary>
    public static bool InsertTable(SQLiteConnection connection, DataTable table, string tableName) {
        SQLiteCommand createCommand = connection.CreateCommand();
        SQLiteCommand insertCommand = connection.CreateCommand();
        SQLiteParameterCollection parameters = insertCommand.Parameters;
        StringBuilder createText = new StringBuilder();
        StringBuilder insertText = new StringBuilder();
        createText.AppendFormat(StringTable.Get(1064365674), tableName);
        insertText.AppendFormat(StringTable.Get(1064365971), tableName);
        int columnCount = table.Columns.Count;
        for (int columnIndex = 0; columnIndex < columnCount; columnIndex++) {
            DataColumn column = table.Columns[columnIndex];
            // Column types outside the switch, such as decimal or byte arrays, keep this default
            // string mapping.
            DbType dbType = DbType.String;
            string sqlType = StringTable.Get(1064366000);
            switch (Type.GetTypeCode(column.DataType)) {
            case TypeCode.Boolean:
                dbType = DbType.Boolean;
                sqlType = StringTable.Get(1064366023);
                break;
            case TypeCode.DateTime:
                dbType = DbType.DateTime;
                sqlType = StringTable.Get(1064366026);
                break;
            case TypeCode.Double:
                dbType = DbType.Double;
                sqlType = StringTable.Get(1064366045);
                break;
            case TypeCode.Int32:
                dbType = DbType.Int32;
                sqlType = StringTable.Get(1064366062);
                break;
            case TypeCode.Int64:
                dbType = DbType.Int64;
                sqlType = StringTable.Get(1064366068);
                break;
            case TypeCode.String:
                dbType = DbType.String;
                sqlType = StringTable.Get(1064366000);
                break;
            }
            createText.AppendFormat(StringTable.Get(1064365830), column.ColumnName, sqlType);
            insertText.AppendFormat(StringTable.Get(1064365844), columnIndex);
            parameters.Add(columnIndex.ToString(), dbType);
        }
        // Drops the last two characters left after the final column fragment of each statement
        // before the closing parenthesis is added.
        createText.Length -= 2;
        createText.Append(')');
        insertText.Length -= 2;
        insertText.Append(')');
        createCommand.CommandText = createText.ToString();
        createCommand.ExecuteNonQuery();
        createCommand.Dispose();
        insertCommand.CommandText = insertText.ToString();
        // The statement is prepared once and its parameters are rebound for every row, so column
        // order in ItemArray must match the parameter order built above.
        insertCommand.Prepare();
        // All rows commit together. If an insert throws, the transaction is disposed without
        // Commit and rolls back, but the table already created outside the transaction remains.
        using (SQLiteTransaction transaction = connection.BeginTransaction()) {
            for (int rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++) {
                object[] values = table.Rows[rowIndex].ItemArray;
                for (int valueIndex = 0; valueIndex < columnCount; valueIndex++) {
                    parameters[valueIndex].Value = values[valueIndex];
                }
                insertCommand.ExecuteNonQuery();
            }
            transaction.Commit();
        }
        insertCommand.Dispose();
        return true;
    }
}

internal sealed class ClosingEventArgs : CancelEventArgs {
    public ClosingEventArgs(bool cancel = false) : base(cancel) {
    }
}

/// <summary>
/// Represents a phone location entry with Kind 1. The country calling code is kept as Code, and the
/// readable place name is kept as Description.
/// </summary>
internal sealed class PhoneLocation : KeyedValueBase {
    private PhoneLocation() {
        Kind = 1;
    }
    /// <summary>
    /// Adds a fixed prefix to the input and parses it with no default region. It succeeds only when
    /// the number is both possible and valid and its region code appears in
    /// RegionNames.ByRegionCode. Otherwise result is null and the method returns false.
    /// </summary>
    public static bool TryCreate(string number, out KeyedValueBase result) {
        number = StringTable.Get(1064367134) + number;
        PhoneNumberUtil util = PhoneNumberUtil.GetInstance();
        if (util.IsPossibleNumber(number, null)) {
            PhoneNumber parsed = util.Parse(number, null);
            if (util.IsValidNumber(parsed)) {
                string countryName;
                string regionCode = util.GetRegionCodeForNumber(parsed);
                if (RegionNames.ByRegionCode.TryGetValue(regionCode, out countryName)) {
                    string description;
                    try {
                        string area = PhoneNumberOfflineGeocoder.GetInstance().GetDescriptionForValidNumber(parsed, Locale.English);
                        // When the geocoder's area text equals the country name, it is written
                        // once. Otherwise they are joined, for example area "A" and country "B"
                        // give "A", the separator, "B", then the suffix.
                        description = (area == countryName ? area : area + StringTable.Get(1064360580) + countryName) + StringTable.Get(1064367142);
                    } catch {
                        // A geocoder exception does not fail the lookup; the description falls
                        // back to the country name with the same suffix.
                        description = countryName + StringTable.Get(1064367142);
                    }
                    result = new PhoneLocation() { Code = parsed.CountryCode, Description = description };
                    return true;
                }
            }
        }
        result = null;
        return false;
    }
    public override string ToString() {
        return string.Format(StringTable.Get(1064369802), Code, Description);
    }
    /// <summary>
    /// Expects at least two '~'-separated parts, with an integer code first. Fewer parts throw
    /// IndexOutOfRangeException, and any extra parts are ignored.
    /// </summary>
    public static PhoneLocation FromSerialized(string text) {
        string[] parts = text.Split(new char[] { '~' });
        return new PhoneLocation() { Code = NumberParser2.ParseInt(parts[0]), Description = parts[1] };
    }
}

/// <summary>
/// Registers a feature with id 5. It reports the base enabled flag directly and can never be marked
/// optional.
/// </summary>
internal sealed class DigitsRule : FeatureBase {
    public DigitsRule() : base(5, Constants.DigitsRuleName) {
    }
    public override bool IsEnabled {
        get {
            return enabled;
        }
    }
    public override bool IsOptional {
        get {
            return false;
        }
    }
}

/// <summary>
/// Represents a mobile-number entry with Kind 4. It holds the matched numeric prefix as Code and
/// the carrier name pair used to build Description.
/// </summary>
internal sealed class MobileNumber : KeyedValueBase {
    public NamePair Carrier;
    private MobileNumber() {
        Kind = 4;
    }
    /// <summary>
    /// With validate set, only exactly ten ASCII digits are accepted. Without it, the indexing
    /// below still needs at least five characters. Prefixes of two, three and then four digits are
    /// tried in LookupTable, and the shortest match wins. For "1234567890", it tries 12, then 123,
    /// then 1234. If 123 matches, prefixLength is 3.
    /// </summary>
    public static bool TryCreateMobile(string number, out KeyedValueBase result, bool validate) {
        result = null;
        if (validate) {
            if (number == null || number.Length != 10 || !number.All(CharClassifier.IsDigit)) {
                return false;
            }
        }
        int prefixLength = 2;
        int prefix = NumberParser2.ParseInt(number, 0, 2);
        NamePair carrier;
        if (!LookupTable.Table.TryGetValue(prefix, out carrier)) {
            prefixLength = 3;
            prefix = NumberParser2.ParseInt(number, 0, 3);
            if (!LookupTable.Table.TryGetValue(prefix, out carrier)) {
                prefixLength = 4;
                prefix = NumberParser2.ParseInt(number, 0, 4);
                if (!LookupTable.Table.TryGetValue(prefix, out carrier)) {
                    return false;
                }
            }
        }
        // The digit right after the matched prefix must be between 2 and 7. In the example above,
        // number[3] is '4', so it passes.
        int nextDigit = number[prefixLength] - '0';
        if (nextDigit < 2 || nextDigit > 7) {
            return false;
        }
        // The first five digits, 12345 in the example, must not appear in the exclusion table,
        // whichever prefix length matched.
        if (ExcludedPrefixTable.Entries.ContainsKey(NumberParser2.ParseInt(number, 0, 5))) {
            return false;
        }
        string description = carrier.Key + StringTable.Get(1064360580) + carrier.Value + StringTable.Get(1064367206);
        result = new MobileNumber() { Code = prefix, Description = description, Carrier = carrier };
        return true;
    }
    public override string ToString() {
        return string.Format(StringTable.Get(1064367220), new object[] { Code, Description, Carrier.Key, Carrier.Value });
    }
    /// <summary>
    /// Expects four '~'-separated parts: code, description, and the two halves of the carrier pair.
    /// Fewer parts throw.
    /// </summary>
    public static MobileNumber FromSerialized(string text) {
        string[] parts = text.Split(new char[] { '~' });
        return new MobileNumber() { Code = NumberParser2.ParseInt(parts[0]), Description = parts[1], Carrier = new NamePair(parts[2], parts[3]) };
    }
}

internal static class PhoneTextTables {
    /// <summary>
    /// Names and Codes both hold 24 entries, so one index can address either array.
    /// </summary>
    public static readonly string[] Names = new string[] { StringTable.Get(1064357410), StringTable.Get(1064364566), StringTable.Get(1064364579), StringTable.Get(1064364599), StringTable.Get(1064364623), StringTable.Get(1064364625), StringTable.Get(1064364645), StringTable.Get(1064364663), StringTable.Get(1064364665), StringTable.Get(1064364944), StringTable.Get(1064364970), StringTable.Get(1064364986), StringTable.Get(1064365007), StringTable.Get(1064365009), StringTable.Get(1064365053), StringTable.Get(1064364811), StringTable.Get(1064364828), StringTable.Get(1064364845), StringTable.Get(1064364862), StringTable.Get(1064364867), StringTable.Get(1064364883), StringTable.Get(1064364896), StringTable.Get(1064363143), StringTable.Get(1064363180) };
    public static readonly string[] Codes = new string[] { StringTable.Get(1064357531), StringTable.Get(1064363194), StringTable.Get(1064363203), StringTable.Get(1064363208), StringTable.Get(1064363217), StringTable.Get(1064363238), StringTable.Get(1064363247), StringTable.Get(1064363252), StringTable.Get(1064363261), StringTable.Get(1064363010), StringTable.Get(1064363019), StringTable.Get(1064363024), StringTable.Get(1064363033), StringTable.Get(1064363054), StringTable.Get(1064363063), StringTable.Get(1064363068), StringTable.Get(1064363077), StringTable.Get(1064363082), StringTable.Get(1064363091), StringTable.Get(1064363096), StringTable.Get(1064363105), StringTable.Get(1064363126), StringTable.Get(1064363135), StringTable.Get(1064363396) };
    /// <summary>
    /// An index of -1 maps to a fixed fallback text. Any other value indexes Names directly, so
    /// indexes outside 0 to 23 throw.
    /// </summary>
    public static string NameAt(int index) {
        if (index == -1) {
            return StringTable.Get(1064355698);
        }
        return Names[index];
    }
}

internal sealed class ItemRecord {
    public int Id;
    public bool IsEnabled;
    public string Title;
    public double Latitude;
    public double Longitude;
    public int Width;
    public int Height;
    public DateTime CreatedAt;
    public ItemRecord() {
    }
}

internal sealed class CancelRequestEventArgs : CancelEventArgs {
    public CancelRequestEventArgs(bool cancel = false) : base(cancel) {
    }
}

internal static class SpreadsheetExporter {
    /// <summary>
    /// Both arrays are indexed by the integer value of ExportFormat and hold seven entries each, so
    /// every format value used must fall in 0 to 6.
    /// </summary>
    private static readonly string[] FileExtensions;
    private static readonly string[] FileFilters;
    /// <summary>
    /// Holds scratch state shared by all calls. It collects the indexes of columns with an explicit
    /// width for the current worksheet and must be empty when a worksheet starts.
    /// </summary>
    private static HashSet<int> wrappedColumns;
    static SpreadsheetExporter() {
        FileExtensions = new string[] { StringTable.Get(1064354892), StringTable.Get(1064354899), StringTable.Get(1064354918), StringTable.Get(1064354925), StringTable.Get(1064354928), StringTable.Get(1064355207), StringTable.Get(1064355211) };
        FileFilters = new string[] { StringTable.Get(1064355230), StringTable.Get(1064355249), StringTable.Get(1064355292), StringTable.Get(1064355078), StringTable.Get(1064355113), StringTable.Get(1064355153), StringTable.Get(1064355461) };
        wrappedColumns = new HashSet<int>();
        SpreadsheetInfo.SetLicense(StringTable.Get(1064355506));
    }
    /// <summary>
    /// Writes each table to its own worksheet of a new or caller-supplied workbook, then saves in
    /// the requested format. It returns false when several tables target a format other than Xlsx
    /// or Xls, when the dialog is cancelled, when the format has no save options, or when saving
    /// throws.
    /// </summary>
    public static bool ExportTables(IList<DataTable> tables, ExportFormat format, string fileName, bool showDialog, bool applyProperties, ExcelFile workbook) {
        if (tables.Count > 1 && format != ExportFormat.Xlsx && format != ExportFormat.Xls) {
            return false;
        }
        // A blank name forces the save dialog. A given name gets the format's extension appended
        // unless it already ends with it, ignoring case.
        if (string.IsNullOrWhiteSpace(fileName)) {
            showDialog = true;
        } else {
            string extension = FileExtensions[(int)format];
            if (!fileName.EndsWith(extension, StringComparison.OrdinalIgnoreCase)) {
                fileName += extension;
            }
        }
        if (showDialog) {
            using (SaveFileDialog dialog = new SaveFileDialog() { Filter = FileFilters[(int)format], FileName = Path.GetFileName(fileName), InitialDirectory = string.IsNullOrWhiteSpace(fileName) ? string.Empty : Path.GetDirectoryName(fileName) }) {
                if (dialog.ShowDialog() != DialogResult.OK) {
                    return false;
                }
                fileName = dialog.FileName;
            }
        }
        if (workbook == null) {
            workbook = new ExcelFile();
        }
        // Converts the header row heights from 35 and 40 in one length unit into the unit the row
        // height takes. The taller value is used when a sheet has wrapped header cells.
        int normalHeaderHeight = (int)LengthUnitConverter.Convert(35d, (LengthUnit)0, (LengthUnit)5);
        int wrappedHeaderHeight = (int)LengthUnitConverter.Convert(40d, (LengthUnit)0, (LengthUnit)5);
        CellStyle headerStyle = new CellStyle();
        headerStyle.HorizontalAlignment = HorizontalAlignmentStyle.Center;
        headerStyle.VerticalAlignment = VerticalAlignmentStyle.Top;
        headerStyle.FillPattern.SetSolid(Color.Yellow);
        headerStyle.Font.Color = Color.Black;
        headerStyle.Font.Weight = 700;
        headerStyle.Borders.SetBorders(MultipleBorders.Outside, Color.Black, LineStyle.Thin);
        // Freezes the first row with no frozen columns, so headers stay visible while scrolling.
        WorksheetPanes panes = new WorksheetPanes(PanesState.Frozen, 0, 1, StringTable.Get(1064355528), PanePosition.BottomLeft);
        for (int tableIndex = 0; tableIndex < tables.Count; tableIndex++) {
            bool hasDateColumns = false;
            DataTable table = tables[tableIndex];
            DataColumnCollection columns = table.Columns;
            // The two well-known column names get the date or time marker when they hold DateTime values,
            // yet still force the converter to be attached.
            if (columns.Contains(StringTable.Get(1064355537))) {
                DataColumn dateColumn = columns[StringTable.Get(1064355537)];
                if (dateColumn.DataType == typeof(DateTime)) {
                    DataColumnExtensions.MarkDate(dateColumn);
                    hasDateColumns = true;
                }
            }
            if (columns.Contains(StringTable.Get(1064355556))) {
                DataColumn timeColumn = columns[StringTable.Get(1064355556)];
                if (timeColumn.DataType == typeof(DateTime)) {
                    DataColumnExtensions.MarkTime(timeColumn);
                    hasDateColumns = true;
                }
            }
            // Tables without the two named columns can still need the converter if any column was
            // marked as a date or time earlier.
            if (!hasDateColumns) {
                for (int columnIndex = 0; columnIndex < columns.Count; columnIndex++) {
                    DataColumn column = columns[columnIndex];
                    if (DataColumnExtensions.IsMarkedDate(column) || DataColumnExtensions.IsMarkedTime(column)) {
                        hasDateColumns = true;
                        break;
                    }
                }
            }
            InsertDataTableOptions options = new InsertDataTableOptions() { ColumnHeaders = true };
            if (hasDateColumns) {
                // Only DateTime values in marked columns are replaced, with text in the date or
                // time format. Other cells keep their original value.
                options.DataTableCellToExcelCellConverting += (sender, e) => {
                    DataColumn column = e.DataTable.Columns[e.DataTableColumnIndex];
                    if (DataColumnExtensions.IsMarkedDate(column)) {
                        if (e.DataTableValue is DateTime) {
                            e.ExcelCellValue = ((DateTime)e.DataTableValue).ToString(StringTable.Get(1064354860));
                        }
                    } else if (DataColumnExtensions.IsMarkedTime(column)) {
                        if (e.DataTableValue is DateTime) {
                            e.ExcelCellValue = ((DateTime)e.DataTableValue).ToString(StringTable.Get(1064354877));
                        }
                    }
                };
            }
            PropertyCollection properties = table.ExtendedProperties;
            string sheetName = table.TableName;
            // The first extended property takes precedence over the second, and both take
            // precedence over the table name.
            if (properties.ContainsKey(StringTable.Get(1064355563))) {
                sheetName = (string)properties[StringTable.Get(1064355563)];
            } else if (properties.ContainsKey(StringTable.Get(1064355580))) {
                sheetName = (string)properties[StringTable.Get(1064355580)];
            }
            // A blank or already used name is replaced with a fixed prefix plus the next sheet
            // number, for example the prefix plus "3" when two sheets exist. A longer name is cut
            // to 31 characters.
            if (string.IsNullOrWhiteSpace(sheetName) || workbook.Worksheets.Contains(sheetName)) {
                sheetName = StringTable.Get(1064355328) + (workbook.Worksheets.Count + 1).ToString();
            } else if (sheetName.Length > 31) {
                sheetName = sheetName.Substring(0, 31);
            }
            ExcelWorksheet worksheet = workbook.Worksheets.Add(sheetName);
            int insertedRows = worksheet.InsertDataTable(table, options);
            int columnCount = columns.Count;
            // Auto-fit measures no more than the first 32 rows, header included, so a 500-row
            // table is sized from rows 0 to 31.
            int fitRowCount = insertedRows < 32 ? insertedRows : 32;
            ExcelRow firstRow = worksheet.Rows[0];
            ExcelRow lastFitRow = worksheet.Rows[fitRowCount - 1];
            for (int columnIndex = 0; columnIndex < columnCount; columnIndex++) {
                DataColumn column = columns[columnIndex];
                ExcelColumn excelColumn = worksheet.Columns[columnIndex];
                // Non-string columns and columns marked for centering are centered. Plain string
                // columns keep the default alignment.
                if (column.DataType != typeof(string) || DataColumnExtensions.IsMarkedCentered(column)) {
                    excelColumn.Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                }
                int width;
                // An explicit export width also marks the column for a wrapped header. Otherwise
                // the column is auto-fitted and then widened to at least 1024 width units.
                if (DataColumnExtensions.TryGetExportWidth(column, out width)) {
                    excelColumn.Width = width;
                    wrappedColumns.Add(columnIndex);
                } else {
                    excelColumn.AutoFit(1d, firstRow, lastFitRow);
                    if (excelColumn.Width < 1024) {
                        excelColumn.Width = 1024;
                    }
                }
            }
            // Any column with an explicit width makes the header row use the taller height.
            worksheet.Rows[0].Height = wrappedColumns.Count == 0 ? normalHeaderHeight : wrappedHeaderHeight;
            for (int columnIndex = 0; columnIndex < columnCount; columnIndex++) {
                worksheet.Cells[0, columnIndex].Style = headerStyle;
                if (wrappedColumns.Contains(columnIndex)) {
                    worksheet.Cells[0, columnIndex].Style.WrapText = true;
                }
            }
            // Clears the shared set so the next worksheet, or the next call, starts empty.
            wrappedColumns.Clear();
            worksheet.Panes = panes;
            worksheet.PrintOptions.PrintGridlines = true;
            worksheet.PrintOptions.FitWorksheetWidthToPages = 1;
            SuppressErrorsInUsedRange(worksheet);
        }
        if (applyProperties) {
            // Workbook document properties are set once, after all sheets are added.
            WorkbookMetadata.ApplyDocumentProperties(workbook);
        }
        SaveOptions saveOptions;
        switch (format) {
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
        try {
            workbook.Save(fileName, saveOptions);
        } catch {
            return false;
        }
        // Offers to open the result only when the user picked the path through the dialog.
        if (showDialog) {
            OpenExportedFile(StringTable.Get(1064355349), fileName);
        }
        return true;
    }
    /// <summary>
    /// Adds one ignored-error rule of the given type covering the used range, written as its start
    /// position, a separator and its end position.
    /// </summary>
    public static void SuppressErrorsInUsedRange(ExcelWorksheet worksheet) {
        CellRange usedRange = worksheet.GetUsedCellRange(false);
        worksheet.IgnoredErrors.Add(usedRange.StartPosition + StringTable.Get(1064355391) + usedRange.EndPosition, (IgnoredErrorTypes)8);
    }
    /// <summary>
    /// Yes opens the file, No opens its folder, and Cancel does nothing. A failure to start either
    /// one shows an error box with the exception message.
    /// </summary>
    public static void OpenExportedFile(string message, string path) {
        switch (MessageLocalizer.ShowLocalizedMessageBox(message, StringTable.Get(1064355399), StringTable.Get(1064355415), MessageBoxButtons.YesNoCancel)) {
        case DialogResult.Yes:
            try {
                Process.Start(path);
            } catch (Exception ex) {
                RadMessageBox.Show(StringTable.Get(1064355429) + ex.Message, StringTable.Get(1064355399), MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            return;
        case DialogResult.No:
            try {
                Process.Start(Path.GetDirectoryName(path));
            } catch (Exception ex) {
                RadMessageBox.Show(StringTable.Get(1064355746) + ex.Message, StringTable.Get(1064355415), MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            return;
        }
    }
}

internal static class PrefixChecker {
    /// <summary>
    /// Parses the first length characters as a decimal number. A zero value is accepted only when
    /// length is 1, so "0" passes and "00" does not. Among other values, only 91, 9191 and 910091
    /// are accepted, and a failed parse returns false.
    /// </summary>
    public static bool HasPrefix(string value, int length) {
        int prefix;
        if (NumberParser2.TryParseDecimal(value, 0, length, out prefix)) {
            if (prefix == 0) {
                return length == 1;
            }
            switch (prefix) {
            case 91:
            case 9191:
                return true;
            }
            return prefix == 910091;
        }
        return false;
    }
    /// <summary>
    /// Accepts length 4, length 5 with a fifth character '0', or length 6 ending in "91". In each
    /// case it checks the first four digits against LookupCache, so "12340" looks up 1234. Shorter
    /// or longer values return false.
    /// </summary>
    public static bool IsKnownPrefix(string value, int length) {
        if (length >= 4) {
            if (length == 4 || (length == 5 && value[4] == '0' || length == 6 && value[4] == '9' && value[5] == '1')) {
                int prefix;
                if (NumberParser2.TryParseDecimal(value, 0, 4, out prefix)) {
                    return LookupCache.Entries.ContainsKey(prefix);
                }
            }
        }
        return false;
    }
}

internal sealed class SessionRecord {
    public DateTime CreatedAt;
    public DateTime ExpiresAt;
    public int Attempts;
    public int MaxAttempts;
    public bool IsLocked;
    public bool IsDeleted;
    public bool IsPinned;
    public int Priority;
    public SessionRecord() {
    }
}

internal static class LookupLoader {
    /// <summary>
    /// Is never null after the static constructor: it is either filled from the lookup file or set
    /// to an empty map.
    /// </summary>
    public static Dictionary<long, string> NameLookup;
    static LookupLoader() {
        try {
            // Parse or duplicate-key errors thrown inside LoadLookup pass through TryQueryFile and
            // land in the catch below, which replaces the partly filled map with an empty one.
            if (!SqliteHelper.TryQueryFile(AppPaths.NameLookupFile, StringTable.Get(1064357196), LoadLookup)) {
                NameLookup = new Dictionary<long, string>(0);
            }
        } catch {
            NameLookup = new Dictionary<long, string>(0);
        }
    }
    /// <summary>
    /// Expects the key column to hold 64-bit integers and the name column to hold strings. A
    /// duplicate key makes Add throw, which leaves the map empty as described above.
    /// </summary>
    internal static void LoadLookup(DataTable table) {
        DataRowCollection rows = table.Rows;
        DataColumn keyColumn = table.Columns[StringTable.Get(1064367502)];
        DataColumn nameColumn = table.Columns[StringTable.Get(1064364528)];
        NameLookup = new Dictionary<long, string>(rows.Count);
        for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++) {
            DataRow row = rows[rowIndex];
            NameLookup.Add((long)row[keyColumn], (string)row[nameColumn]);
        }
    }
}

internal static class ConfigurationExtensions {
    /// <summary>
    /// Saves the configuration into memory and decodes the bytes as ASCII, so any non-ASCII
    /// character comes back as '?'.
    /// </summary>
    public static string ToIniString(this Configuration configuration) {
        using (MemoryStream stream = new MemoryStream()) {
            configuration.SaveToStream(stream);
            return Encoding.ASCII.GetString(stream.ToArray());
        }
    }
}

internal static class ColumnSchema {
    /// <summary>
    /// The eleven titles match the eleven entries of ColumnTypes by position, so both arrays must
    /// be edited together.
    /// </summary>
    public static string[] ColumnTitles = new string[] { StringTable.Get(1064369568), StringTable.Get(1064369584), StringTable.Get(1064369614), StringTable.Get(1064369628), StringTable.Get(1064369640), StringTable.Get(1064369410), StringTable.Get(1064369437), StringTable.Get(1064369471), StringTable.Get(1064369491), StringTable.Get(1064369519), StringTable.Get(1064369533) };
    public static Type[] ColumnTypes = new Type[] { typeof(string), typeof(string), typeof(int), typeof(string), typeof(int), typeof(int), typeof(string), typeof(string), typeof(long), typeof(long), typeof(long) };
}
