using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SharpConfig;

/// <summary>
/// Reads one table from a SQLite data file with the given query. A missing file, a file that is
/// not a database or a failing query gives false and no table. TryLoad and TryLoadTable are the
/// names the callers use for the same read.
/// </summary>
internal static class DataLoader
{
	public static bool TryLoadTable(string path, string query, out DataTable table) {
		table = null;
		if (!File.Exists(path)) {
			return false;
		}
		try {
			using (SQLiteConnection connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = path, ReadOnly = true }.ToString()))
			using (SQLiteCommand command = new SQLiteCommand(query, connection)) {
				connection.Open();
				table = new DataTable();
				table.Load(command.ExecuteReader());
				return true;
			}
		}
		catch (SQLiteException) {
			table = null;
			return false;
		}
	}

	/// <summary>
	/// Hands the table to action, then disposes it.
	/// </summary>
	public static bool TryLoadTable(string path, string query, Action<DataTable> action) {
		if (!TryLoadTable(path, query, out DataTable table)) {
			return false;
		}
		using (table) {
			action(table);
		}
		return true;
	}

	public static bool TryLoad(string path, string query, Action<DataTable> action) => TryLoadTable(path, query, action);
}

/// <summary>
/// The data files beside the program: code and group-code tables, ISP names, reference nodes, the
/// table rules, and the folder the folder browser starts at. Their real names are not in the
/// repository, so each file is named after the member that holds its path.
/// </summary>
internal static class DataSources
{
	static string Beside(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);

	public static readonly string daa = Beside(nameof(daa));
	public static readonly string dam = Beside(nameof(dam));
	public static readonly string IspTable = Beside(nameof(IspTable));
	public static readonly string ReferenceDatabase = Beside(nameof(ReferenceDatabase));
	public static readonly string RulesFile = Beside(nameof(RulesFile));
	public static readonly string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
}

internal static class PathConfig
{
	/// <summary>
	/// The folder of exported record files: "Html" beside the program.
	/// </summary>
	public static string GetHtmlDirectory() => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Html");
}

/// <summary>
/// The exported record files' column names, file pattern and picker caption. The export's real
/// names are not in the repository: the column names are the constants' names without "Header",
/// the folder and the extension follow the "Html" in the members' names, and the pickers have no
/// caption.
/// </summary>
internal static class Consts
{
	public const string HeaderID = "ID";
	public const string HeaderDateTime = "DateTime";
	public const string HeaderPhone1 = "Phone1";
	public const string HeaderAction = "Action";
	public const string HeaderDuration = "Duration";
	public const string HeaderPhone2 = "Phone2";
	public const string HeaderTechnology = "Technology";
	public const string HtmlFilePostfix = ".html";
	public const string HtmlFileSelector = "*" + HtmlFilePostfix;
	public const string SelectHtmlFormCaption = "";
}

internal static class Logger
{
	public static void Debug(string message) => Trace.WriteLine(message);

	public static string GetApplicationName() => Application.ProductName;
}

internal static class ConfigHelper
{
	public static Configuration Load(string path) => Configuration.LoadFromFile(path);
}

internal static class TextHelper
{
	/// <summary>
	/// Keeps only the digits, so "+381 11/222-333" and "38111222333" become one number.
	/// </summary>
	public static string Normalize(string phone) => new string(phone.Where(char.IsDigit).ToArray());
}

/// <summary>
/// Row and column helpers for the table rules.
/// </summary>
internal static class RowHelper
{
	public static IEnumerable<DataRow> GetRows(DataTable table) => table.Rows.Cast<DataRow>();

	/// <summary>
	/// Adds target holding the non-empty cells of the sources joined by separator, then removes the
	/// sources. Nothing happens when a source is missing or target exists.
	/// </summary>
	public static void CombineColumns(DataTable table, string[] sources, string target, string separator) {
		DataColumnCollection columns = table.Columns;
		if (!sources.All(columns.Contains) || columns.Contains(target)) {
			return;
		}
		DataColumn[] parts = sources.Select(name => columns[name]).ToArray();
		DataColumn result = columns.Add(target);
		foreach (DataRow row in GetRows(table)) {
			row[result] = string.Join(separator, parts.Select(part => (string)row[part]).Where(text => text.Length != 0));
		}
		foreach (DataColumn part in parts) {
			columns.Remove(part);
		}
	}

	/// <summary>
	/// Appends the other column's text to the column's, with separator, where both are filled.
	/// </summary>
	public static void ApplyColumnOperation(DataTable table, string column, string other, string separator) => Join(table, column, other, separator, false);

	/// <summary>
	/// Puts the other column's text before the column's, with separator, where both are filled.
	/// </summary>
	public static void ApplyColumnReplacement(DataTable table, string column, string other, string separator) => Join(table, column, other, separator, true);

	static void Join(DataTable table, string column, string other, string separator, bool before) {
		if (!table.Columns.Contains(column) || !table.Columns.Contains(other)) {
			return;
		}
		foreach (DataRow row in GetRows(table)) {
			string text = (string)row[column], added = (string)row[other];
			if (text.Length != 0 && added.Length != 0) {
				row[column] = before ? added + separator + text : text + separator + added;
			}
		}
	}
}

/// <summary>
/// One record file's rows grouped by the chosen column, and the columns read from them.
/// </summary>
internal sealed class SourceRecord
{
	public string FileName;
	public ILookup<string, DataRow> DataLookup;
	public DataColumn ID_PSA;
	public DataColumn DateTime;
	public DataColumn Technology;
	public DataColumn Coordinates;
}
