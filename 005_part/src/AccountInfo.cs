/// <summary>
/// The three cells of an account row read from the portal.
/// </summary>
internal sealed class AccountInfo
{
	public string col;

	public string com;

	public string con;
}
