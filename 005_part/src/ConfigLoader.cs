internal static class ConfigLoader
{
	/// <summary>
	/// Reads a SharpConfig file; throws when it cannot be read.
	/// </summary>
	public static SharpConfig.Configuration Load(string path)
	{
		return SharpConfig.Configuration.LoadFromFile(path);
	}
}
