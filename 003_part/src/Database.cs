using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

/// <summary>
/// Access to the operator databases.
/// </summary>
internal static class Database
{
	/// <summary>
	/// Start-up check: the database folder must exist (it is created when missing) and the SQLite
	/// engine must load. On failure the reason is shown and false is returned, and the main window
	/// closes.
	/// </summary>
	public static bool CheckDatabase()
	{
		try
		{
			Directory.CreateDirectory(AppState.strDatabasePath);
			return !string.IsNullOrEmpty(SQLiteConnection.SQLiteVersion);
		}
		catch (Exception ex)
		{
			MessageNotifier.ShowError(ex.Message);
			return false;
		}
	}

	public static string GetConnectionString(string path)
	{
		// Sync and journal are off for speed, so an interrupted write can leave the database file
		// inconsistent.
		var builder = new SQLiteConnectionStringBuilder() { DataSource = path, SyncMode = SynchronizationModes.Off, JournalMode = SQLiteJournalModeEnum.Off };
		return builder.ToString();
	}

	public static void RetrieveData(SQLiteConnection connection, string sql, out DataTable table)
	{
		table = new DataTable();
		using (var command = new SQLiteCommand(sql, connection))
		using (var reader = command.ExecuteReader())
		{
			table.Load(reader);
		}
	}
}
