using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

/// <summary>
/// The column actions of the rules file. Every cell is a string.
/// </summary>
internal static class ExportHelper
{
	/// <summary>
	/// Deferred: rows are read when the result is enumerated.
	/// </summary>
	public static IEnumerable<DataRow> GetRows(DataTable table)
	{
		return table.Rows.Cast<DataRow>();
	}

	/// <summary>
	/// Replaces the columns with one new column holding their non-empty values joined by the
	/// separator ("A", "", "C" with " " give "A C"). Nothing happens when a column is missing or
	/// the new name is taken.
	/// </summary>
	public static void MergeColumns(DataTable table, string[] columns, string newColumn, string separator)
	{
		if (!columns.All(table.Columns.Contains) || table.Columns.Contains(newColumn))
			return;
		DataColumn[] sources = columns.Select(c => table.Columns[c]).ToArray();
		DataColumn merged = table.Columns.Add(newColumn);
		StringBuilder holder = new StringBuilder();
		foreach (DataRow row in table.Rows)
		{
			foreach (DataColumn source in sources)
			{
				string value = (string)row[source];
				if (value != string.Empty)
					holder.Append(value).Append(separator);
			}
			row[merged] = holder.Length != 0 ? holder.ToString(0, holder.Length - separator.Length) : string.Empty;
			holder.Clear();
		}
		foreach (DataColumn source in sources)
			table.Columns.Remove(source);
	}

	/// <summary>
	/// Where both cells are non-empty, writes column + separator + other column into column
	/// ("Foo" and "12a" with " - " give "Foo - 12a"); the other column is not changed.
	/// </summary>
	public static void TransformColumn(DataTable table, string column, string otherColumn, string separator)
	{
		DataColumn first = table.Columns[column], second = table.Columns[otherColumn];
		foreach (DataRow row in table.Rows)
		{
			string value = (string)row[first], other = (string)row[second];
			if (value != string.Empty && other != string.Empty)
				row[first] = value + separator + other;
		}
	}

	/// <summary>
	/// Replaces every occurrence of find in the column's cells.
	/// </summary>
	public static void ReplaceInColumn(DataTable table, string column, string find, string replace)
	{
		DataColumn target = table.Columns[column];
		foreach (DataRow row in table.Rows)
			row[target] = ((string)row[target]).Replace(find, replace);
	}
}
