/// <summary>
/// One person record as the editor shows it, all text.
/// </summary>
internal sealed class RecordData {
	public string firstName;
	public string lastName;
	public string address;
	public string city;
	public string zip;
	public string phones;
}
