using System;
using System.Data.SQLite;

/// <summary>
/// The SQLite provider check made at start-up and the connection string for the record database.
/// </summary>
internal static class ConnectionHelper {
	/// <summary>
	/// True when the SQLite provider and its native library load; otherwise the reason is shown
	/// and the window closes.
	/// </summary>
	public static bool CheckConfiguration() {
		try {
			return !string.IsNullOrEmpty(SQLiteConnection.SQLiteVersion);
		} catch (Exception x) {
			MessageService.ShowWarning(x.Message);
			return false;
		}
	}

	public static string GetConnectionString(string path) => new SQLiteConnectionStringBuilder() { DataSource = path }.ToString();
}
