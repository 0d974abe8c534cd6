internal static class AppStartup
{
	/// <summary>
	/// Runs before any window; what it did is not in the repository, so it does nothing.
	/// </summary>
	public static void Initialize()
	{
	}
}
