/*
 * Resolves request strings to records stored in SQLite files under every enabled source.
 * ParseRequests normalizes each distinct request to a code and its CodeEntry. TryFindRecords
 * builds one QueryPlan per database file, and SearchDatabase appends each returned row to the
 * shared foundRecords list. Both static lists are cleared at the start of each search, so calls
 * must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

internal static class SqliteRecordFinder
{
	private static List<QueryPlan> queryPlans = new List<QueryPlan>();
	private static List<KeyValuePair<string, MatchRecord>> foundRecords = new List<KeyValuePair<string, MatchRecord>>();
	public static bool TryFindRecords(string[] requests, out MatchRecord[][] results)
	{
		// A slot stays null only when its request was not normalized; a normalized code with no
		// rows gets an empty array.
		results = new MatchRecord[requests.Length][];
		if (requests.Length == 0)
			return false;
		ParseRequests(requests, out var normalized, out var entries);
		if (entries.Count == 0)
			return false;
		queryPlans.Clear();
		foundRecords.Clear();
		// Entries with the same GroupKey share one file, named from GetLabel(CircleCode) plus the
		// formatted LevelCode.
		foreach (var codeGroup in from entry in entries
			group entry by entry.Value.Info into grouped
			select grouped)
		{
			GroupKey key = codeGroup.Key;
			QueryPlan plan = new QueryPlan
			{
				FileName = LookupTables.GetLabel(key.CircleCode) + ResourceStrings.cdk(-408671366) + CodeFormatter.Format(key.LevelCode) + ResourceStrings.cdk(-408670873)
			};
			// Within a file, codes are grouped by Position, whose string form is the table name
			// queried.
			foreach (var positionGroup in from entry in codeGroup
				group entry.Key by entry.Value.Position)
			{
				plan.Tables.Add(positionGroup.Key.ToString(), positionGroup.ToArray());
			}
			queryPlans.Add(plan);
		}

		for (int i = 0; i < AppState.EnabledSources.Count; i++)
			SearchDatabase(AppState.EnabledSources[i]);
		if (foundRecords.Count == 0)
			return false;
		// The lookup is ordinal by code, so a code found in several sources or tables yields
		// several records, in source order.
		var lookup = foundRecords.ToLookup(record => record.Key, record => record.Value, StringComparer.Ordinal);
		for (int i = 0; i < requests.Length; i++)
		{
			// Duplicate requests share one normalized code and receive the same records.
			if (normalized.TryGetValue(requests[i], out var code))
			{
				results[i] = lookup[code].ToArray();
			}
		}
		return true;
	}
	private static void SearchDatabase(DatabaseSource source)
	{
		for (int i = 0; i < queryPlans.Count; i++)
		{
			QueryPlan plan = queryPlans[i];
			string path = Path.Combine(source.FullPath, plan.FileName);
			if (File.Exists(path))
			{
				using (var connection = new System.Data.SQLite.SQLiteConnection(AppEnvironment.BuildConnectionString(path)))
				{
					connection.Open();
					if (AppEnvironment.TryGetTableNames(connection, out var tables))
					{
						using (var command = connection.CreateCommand())
						{
							foreach (var table in plan.Tables)
							{
								if (tables.Contains(table.Key))
								{
									// The codes are joined into the query. Each row must supply
									// the code, number, name, date and two ints in columns 0 to 5.
									command.CommandText = string.Format(ResourceStrings.cdk(-408652596), table.Key, string.Join(ResourceStrings.cdk(-408652436), table.Value));
									using (var reader = command.ExecuteReader())
									{
										if (reader.HasRows)
										{
											while (reader.Read())
											{
												foundRecords.Add(new KeyValuePair<string, MatchRecord>(reader.GetString(0), new MatchRecord
												{
													Number = reader.GetString(1),
													Name = reader.GetString(2),
													Latest = reader.GetDateTime(3),
													CircleCode = reader.GetInt32(4),
													LevelCode = reader.GetInt32(5),
													Source = source.ItemName
												}));
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	private static void ParseRequests(string[] requests, out Dictionary<string, string> normalized, out Dictionary<string, CodeEntry> entries)
	{
		normalized = new Dictionary<string, string>(requests.Length, StringComparer.Ordinal);
		entries = new Dictionary<string, CodeEntry>(requests.Length, StringComparer.Ordinal);
		foreach (var request in requests.Distinct(StringComparer.Ordinal))
		{
			// Only requests that IsPhoneNumber recognizes with a Kind 5 item are kept; a later
			// request with the same code overwrites the entry.
			if (FileInspector.IsPhoneNumber(request, out var code, out ItemBase item, true) && item.Kind == 5)
			{
				normalized.Add(request, code);
				entries[code] = (CodeEntry)item;
			}
		}
	}
}
