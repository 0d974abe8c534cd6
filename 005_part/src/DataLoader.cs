using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

internal static class DataLoader
{
	/// <summary>
	/// Runs the query on the SQLite file and hands the result to loader. False, without calling
	/// loader, when the file is missing or cannot be opened or queried.
	/// </summary>
	public static bool TryLoad(string dbPath, string query, Action<DataTable> loader)
	{
		if (!File.Exists(dbPath))
			return false;
		DataTable table = new DataTable();
		try
		{
			using (SQLiteConnection connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = dbPath }.ToString()))
			using (SQLiteCommand command = new SQLiteCommand(query, connection))
			{
				connection.Open();
				table.Load(command.ExecuteReader());
			}
		}
		catch (SQLiteException)
		{
			return false;
		}
		using (table)
			loader(table);
		return true;
	}
}
