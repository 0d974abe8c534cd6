/// <summary>
/// One record as the editor shows it: address (IP format), reason and date, all text.
/// </summary>
internal sealed class RecordData {
	public string Address { get; set; }
	public string Reason { get; set; }
	public string Date { get; set; }
}
