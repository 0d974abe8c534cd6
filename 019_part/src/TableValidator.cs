using System;
using System.Data;

/// <summary>
/// Checks that an opened table has the record structure the editor writes by position: ID, first
/// name, last name, address, city, postal code and phones as its first seven columns.
/// </summary>
internal static class TableValidator {
	static readonly int[] columnIds = { 622043741, 622036679, 622036238, 622043813, 622039832, 622043718, 622043792 };

	/// <summary>
	/// False, after naming the expected columns in an error message, when a column is missing or
	/// out of place.
	/// </summary>
	public static bool ValidateDatabase(DataTable table) {
		string[] expected = Array.ConvertAll(columnIds, StringTable.Get);
		for (int i = 0; i < expected.Length; i++) {
			if (i >= table.Columns.Count || !string.Equals(table.Columns[i].ColumnName, expected[i], StringComparison.OrdinalIgnoreCase)) {
				UserMessages.feedbackError(string.Join(", ", expected));
				return false;
			}
		}
		return true;
	}
}
