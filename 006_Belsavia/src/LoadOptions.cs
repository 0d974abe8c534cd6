/// <summary>
/// One file of the loaded batch: its name in the list, its size on disk and its workbook state.
/// </summary>
internal sealed class LoadOptions
{
	public string FileName;
	public long FileSize;
	public SpreadsheetSource Source;
}
