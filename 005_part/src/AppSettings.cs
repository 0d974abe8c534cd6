using System.IO;
using SharpConfig;

/// <summary>
/// The portal login settings, kept in a SharpConfig file beside the program and read at first use.
/// </summary>
internal static class AppSettings
{
	private const string SectionName = "Portal";

	/// <summary>-1 while no occupancy is chosen.</summary>
	public static int OccupancyIndex = -1;

	public static string UserId = string.Empty;

	public static string Password = string.Empty;

	public static string UserIdKey = string.Empty;

	public static string PasswordKey = string.Empty;

	static AppSettings()
	{
		if (!File.Exists(AppPaths.SettingsFile))
			return;
		Section section = Configuration.LoadFromFile(AppPaths.SettingsFile)[SectionName];
		OccupancyIndex = section[nameof(OccupancyIndex)].IntValue;
		UserId = section[nameof(UserId)].StringValue;
		Password = section[nameof(Password)].StringValue;
		UserIdKey = section[nameof(UserIdKey)].StringValue;
		PasswordKey = section[nameof(PasswordKey)].StringValue;
	}

	public static void Save()
	{
		Configuration configuration = new Configuration();
		Section section = new Section(SectionName);
		section.Add(nameof(OccupancyIndex), OccupancyIndex);
		section.Add(nameof(UserId), UserId);
		section.Add(nameof(Password), Password);
		section.Add(nameof(UserIdKey), UserIdKey);
		section.Add(nameof(PasswordKey), PasswordKey);
		configuration.Add(section);
		configuration.SaveToFile(AppPaths.SettingsFile);
	}
}
