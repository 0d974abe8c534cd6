/// <summary>
/// The options ImportDialog returns in its Tag.
/// </summary>
internal sealed class ImportOptions
{
    /// <summary>The chosen workbook.</summary>
    public GemBox.Spreadsheet.ExcelFile Workbook;

    /// <summary>Index in the limit list.</summary>
    public int LimitIndex;

    /// <summary>Index in the prefix list.</summary>
    public int PrefixIndex;

    /// <summary>Index in the column-name list.</summary>
    public int ColumnNameIndex;
}
