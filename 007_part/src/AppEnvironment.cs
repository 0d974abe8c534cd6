using System;
using System.Collections.Generic;
using System.Data.SQLite;

/// <summary>
/// SQLite helpers (model: 012's SqliteHelper).
/// </summary>
internal static class AppEnvironment {
	/// <summary>
	/// The start-up gate: true when the native SQLite library answers.
	/// </summary>
	public static bool DetectAppRuntimeSupport() {
		try {
			return !string.IsNullOrEmpty(SQLiteConnection.SQLiteVersion);
		} catch (Exception e) {
			Notifier.ShowErrorMessage(e.Message);
			return false;
		}
	}

	public static string BuildConnectionString(string path) {
		return new SQLiteConnectionStringBuilder() { DataSource = path, SyncMode = SynchronizationModes.Off, JournalMode = SQLiteJournalModeEnum.Off }.ToString();
	}

	/// <summary>
	/// The names of the tables in the open database; false when the query fails or finds none.
	/// </summary>
	public static bool TryGetTableNames(SQLiteConnection connection, out List<string> names) {
		names = new List<string>();
		try {
			using (var command = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type = 'table'", connection))
			using (var reader = command.ExecuteReader()) {
				while (reader.Read())
					names.Add(reader.GetString(0));
			}
		} catch (SQLiteException) {
			names = null;
			return false;
		}
		return names.Count != 0;
	}
}
