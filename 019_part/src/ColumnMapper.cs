using System;
using System.Data;
using System.Linq;

/// <summary>
/// Matches the columns of an imported table to groups of accepted header names.
/// </summary>
internal static class ColumnMapper {
	/// <summary>
	/// Keeps only letters and digits, upper-cased, so "Zip code" becomes "ZIPCODE"; null or blank
	/// gives an empty string.
	/// </summary>
	public static string normalizeName(string value) {
		return string.IsNullOrWhiteSpace(value) ? string.Empty : new string(value.Where(char.IsLetterOrDigit).ToArray()).ToUpper();
	}

	/// <summary>
	/// Maps each group to the first column whose normalized name is in it. A column serves one
	/// group at most; unmatched groups keep an empty name. Returns how many groups matched.
	/// </summary>
	public static int countColumns(string[][] alternatives, DataTable table, out bool[] found, out string[] columnFoundAs) {
		int size = alternatives.Length;
		found = new bool[size];
		columnFoundAs = Enumerable.Repeat(string.Empty, size).ToArray();
		int count = 0;
		foreach (DataColumn column in table.Columns) {
			string name = normalizeName(column.ColumnName);
			if (name == string.Empty) continue;
			for (int j = 0; j < size; j++) {
				if (found[j] || Array.IndexOf(alternatives[j], name) == -1) continue;
				found[j] = true;
				columnFoundAs[j] = column.ColumnName;
				count++;
				break;
			}
		}
		return count;
	}
}
