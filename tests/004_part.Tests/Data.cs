using System;
using System.Data.SQLite;
using System.IO;

/// <summary>
/// A data folder as the tool reads it: Data.db with the source list (Alpha, whose column table 7
/// exists, and Beta, whose table 8 does not), Alpha.dat and Alpha's column file AlphaMO.
/// </summary>
static class Data {
	public static void Make(string folder, bool columnTable = true, bool sourceFiles = true) {
		Sql(Path.Combine(folder, "Data.db"), "CREATE TABLE T_ZIP (ID INTEGER, NAME TEXT, MATIME DATETIME, PASS INT);" +
			"INSERT INTO T_ZIP VALUES (1, 'Alpha', '2024-01-02 03:04:05', 7), (2, 'Beta', '2024-01-02 03:04:05', 8);" +
			(columnTable ? "CREATE TABLE \"7\" (NAME TEXT, FROMSE BOOLEAN, TOSE BOOLEAN, SHEETINDEX INT); INSERT INTO \"7\" VALUES ('MO', 1, 0, 0), ('MT', 0, 1, 1);" : ""));
		if (!sourceFiles) return;
		File.WriteAllText(Path.Combine(folder, "Alpha.dat"), "");
		Sql(Path.Combine(folder, "AlphaMO"), "CREATE TABLE Records (Source TEXT, Target TEXT, RangeStart DATETIME, RangeEnd DATETIME, Duration INT, Info1 TEXT, Info2 TEXT, Info3 TEXT, Info4 TEXT, Info5 TEXT, Info6 TEXT, Extra1, Extra2);" +
			"INSERT INTO Records VALUES ('0912345678', '0987654321', '2024-03-01 10:00:00', '2024-03-01 10:02:00', 120, 'a', 'b', 'c', 'd', 'e', 'f', 1, 'x')," +
			"('0912345678', '0911111111', '2024-03-02 11:00:00', '2024-03-02 11:00:30', 30, 'a', 'b', 'c', 'd', 'e', 'f', NULL, 2.5)," +
			"('0900000000', '0912345678', '2024-03-03 11:00:00', '2024-03-03 11:00:30', 30, 'a', 'b', 'c', 'd', 'e', 'f', NULL, NULL)," +
			"('0933333333', '0912345678', '2024-03-03 11:00:00', '2024-03-03 11:00:30', 30, NULL, 'b', 'c', 'd', 'e', 'f', NULL, NULL);");
	}

	public static void Sql(string path, string sql) {
		using (var connection = new SQLiteConnection("Data Source=" + path)) {
			connection.Open();
			using (var command = new SQLiteCommand(sql, connection)) command.ExecuteNonQuery();
		}
	}
}
