using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

/// <summary>
/// Suffixes of code entries by the base-36 key of CodeEntry.Encode. The table's content is not in
/// the repository, so it starts empty.
/// </summary>
static class SuffixTable {
	public static readonly Dictionary<long, string> ByKey = new Dictionary<long, string>();
}

/// <summary>
/// The known 4-digit prefixes. The table's content is not in the repository, so it starts empty.
/// </summary>
static class RecordTables {
	public static readonly Dictionary<int, string> entries = new Dictionary<int, string>();
}

/// <summary>
/// Names of the 24 prefix and 17 suffix indexes of a Slot: the names are not in the repository,
/// so each is its index.
/// </summary>
static class PrefixNames {
	public static readonly string[] Names = Enumerable.Range(0, 24).Select(i => i.ToString()).ToArray();
}

static class SuffixNames {
	public static readonly string[] Names = Enumerable.Range(0, 17).Select(i => i.ToString()).ToArray();
}

static class AppConstants {
	/// <summary>
	/// The SQLite lookup database beside the program.
	/// </summary>
	public static string DatabasePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lookup.db");
}

/// <summary>
/// The indirect call LookupTable makes through GetInvoker().Invoke(GetTarget(), name, value). The
/// method it reached is not in the repository: this stand-in returns the value unchanged.
/// </summary>
static class ResourceLoader {
	public static Func<object, string, int, object> GetInvoker() {
		return (target, name, value) => value;
	}

	public static object GetTarget() {
		return null;
	}
}

static class DataLoader {
	/// <summary>
	/// Runs a query, or reads a whole table when given a bare table name, on a SQLite file and
	/// hands the result to load. A missing file or any failure gives false.
	/// </summary>
	public static bool TryLoad(string dbPath, string tableOrQuery, Action<DataTable> load) {
		if (File.Exists(dbPath) == false) {
			return false;
		}

		var query = tableOrQuery.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase) ? tableOrQuery : "SELECT * FROM [" + tableOrQuery + "]";
		DataTable table;

		try {
			using (var connection = new SQLiteConnection(new SQLiteConnectionStringBuilder() { DataSource = dbPath }.ToString())) {
				connection.Open();
				table = new DataTable();

				using (var command = new SQLiteCommand(query, connection)) {
					table.Load(command.ExecuteReader());
				}
			}
		} catch {
			return false;
		}

		using (table) {
			load(table);
		}

		return true;
	}
}
