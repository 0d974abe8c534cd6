using System;
using System.IO;

/// <summary>
/// The tool's shared state: the chosen source, the map key, the splitter layout and the query
/// dialog that is reused for every query.
/// </summary>
internal static class AppState
{
	/// <summary>
	/// The cell databases' export format; in this format LAC/TAC values are entered in hex.
	/// </summary>
	public static DatabaseVersion ExportDatabaseVersion = DatabaseVersion.V1_4_16;

	public static bool SplitterHasMoved;
	public static int SplitterDistance;
	public static int SplitterPanel1MinSize;

	/// <summary>
	/// A field, because the key checks write it through their out parameter.
	/// </summary>
	public static int ApiKeyVersion;

	/// <summary>
	/// Empty means no key: the map button refuses to start a query.
	/// </summary>
	public static string GoogleMapsApiKey = string.Empty;

	public static FilterDialog FilterForm;

	/// <summary>
	/// The folder that holds the operator databases, and their file extension.
	/// </summary>
	public static string strDatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Databases");
	public static string strFileType = ".db";

	// The last choice in the source dialog. No list entry is chosen before the first choice.
	public static bool bIsIndividualDb = true;
	public static int iMCCIndex = -1;
	public static int iNetworkIndex = -1;

	// The chosen source: its codes and database file.
	public static int iMcc;
	public static int iMnc;
	public static bool bIs16Bit;
	public static string strIndividualDbPath;

	// The main window reads the chosen source under these names.
	public static int SelectedCellId => iMcc;
	public static int SelectedRat => iMnc;
	public static string DatabasePath => strIndividualDbPath;
}

internal enum DatabaseVersion
{
	V1_4_16
}

/// <summary>
/// The user settings file (map key and window layout).
/// </summary>
internal static class Paths
{
	public static string UserSettings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserSettings.ini");
}

/// <summary>
/// The map key built into the program. The repository holds none.
/// </summary>
internal static class AppDefaults
{
	public static string ApiKey = string.Empty;
}
