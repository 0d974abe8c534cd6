/// <summary>
/// Shortens a string to its first 14 characters and leaves shorter strings unchanged.
/// </summary>
static class TextHelper
{
	#region Methods
	public static string Truncate(string name)
	{
		return name.Length > 14 ? name.Substring(0, 14) : name;
	}
	#endregion
}
