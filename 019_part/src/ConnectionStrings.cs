using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

/// <summary>
/// The SQLite provider check made at start-up, the connection string of a database file, and a
/// one-shot query of a database file.
/// </summary>
internal static class ConnectionStrings {
	/// <summary>
	/// True when the SQLite provider and its native library load; otherwise the reason is shown and
	/// the main window closes.
	/// </summary>
	public static bool checkProvider() {
		try {
			return !string.IsNullOrEmpty(SQLiteConnection.SQLiteVersion);
		} catch (Exception x) {
			UserMessages.feedbackError(x.Message);
			return false;
		}
	}

	public static string getConnectionString(string path) => new SQLiteConnectionStringBuilder() { DataSource = path }.ToString();

	/// <summary>
	/// Runs the query on an existing database file and hands the result to action. A missing file
	/// or a failed open or query gives false, and action is not called.
	/// </summary>
	public static bool SelectData(string path, string sql, Action<DataTable> action) {
		if (!File.Exists(path)) return false;
		DataTable table = new DataTable();
		try {
			using (SQLiteConnection connection = new SQLiteConnection(getConnectionString(path))) {
				connection.Open();
				using (SQLiteCommand command = new SQLiteCommand(sql, connection))
				using (SQLiteDataReader reader = command.ExecuteReader())
					table.Load(reader);
			}
		} catch (Exception) {
			table.Dispose();
			return false;
		}
		using (table)
			action(table);
		return true;
	}
}
