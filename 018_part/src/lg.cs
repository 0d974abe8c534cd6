/// <summary>
/// The options ImportDialog returns in its Tag.
/// </summary>
internal sealed class lg
{
    /// <summary>The chosen workbook.</summary>
    public GemBox.Spreadsheet.ExcelFile con;

    /// <summary>Index in the limit list.</summary>
    public int coo;

    /// <summary>Index in the prefix list.</summary>
    public int cop;

    /// <summary>Index in the column-name list.</summary>
    public int coq;
}
