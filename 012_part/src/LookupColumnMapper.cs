using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

//*************************************************************************
//  Static Class: LookupColumnMapper
//
/// <summary>
/// Holds an in-memory lookup from a key to the matching rows of a table
/// read from the local database, and uses it to fill a new column.
/// </summary>
///
/// <remarks>
/// Creates a lookup rather than a dictionary since there may be multiple
/// values for a given key.
/// </remarks>
//*************************************************************************

internal static class LookupColumnMapper
{
	//*************************************************************
	//  Constructor: LookupColumnMapper()
	//
	/// <summary>
	/// Initializes static members of the LookupColumnMapper class.
	/// </summary>
	//*************************************************************

	static LookupColumnMapper()
	{
		// If the data table was read, is valid and is not empty.
		if ( SqliteHelper.TryReadTable(AppPaths.GeocodeTableFile,
			StringTable.bzw(1064357196), out m_oDataTable) &&
			TableValidator.HasLookupColumns(m_oDataTable) &&
			m_oDataTable.Rows.Count != 0 )
		{
			// This column is only set on a successful load. ApplyLookup reads it only after
			// checking IsLoaded.
			m_iGeocodeTableColumn =
				m_oDataTable.Columns[StringTable.bzw(1064364528)];

			// Build a lookup of the rows by their key.
			RowsByKey = m_oDataTable.AsRows().ToLookup( oDataRow =>
					oDataRow.Field<String>(StringTable.bzw(1064357233)),
					StringComparer.Ordinal);

			// Left false when reading, validation or a non-empty check fails, so ApplyLookup does
			// nothing in that case.
			IsLoaded = true;
		}
	}

	//*************************************************************
	//  Method: ApplyLookup()
	//
	/// <summary>
	/// Matches keys from a table to the keys of the lookup table and
	/// writes the found values into a new column.
	/// </summary>
	///
	/// <param name="oDataTable">
	/// Table that needs to have values added.
	/// </param>
	///
	/// <param name="strLookupColumn">
	/// Name of the column with the keys to look up.
	/// </param>
	//*************************************************************

	public static void ApplyLookup(DataTable oDataTable, String
		strLookupColumn)
	{
		// Without a loaded lookup the table is left unchanged, and no column is added.
		if (IsLoaded == false)
		{
			return;
		}

		DataColumn oLookupColumn = oDataTable.Columns[strLookupColumn];
		// Add throws if the table already has a column with this name, so this must run once per
		// table.
		DataColumn oGeocodeColumn = oDataTable.Columns.Add(
			StringTable.bzw(1064363531));

		// For every row of the table.
		for (Int32 r = 0; r < oDataTable.Rows.Count; r++)
		{
			DataRow oDataRow = oDataTable.Rows[r];
			// An ILookup returns an empty sequence for an unknown key, not an exception. A DBNull
			// key cell fails the cast.
			IEnumerable<DataRow> oMatchingDataRows =
				RowsByKey[(String)oDataRow[oLookupColumn]];

			if ( oMatchingDataRows.Any() )
			{
				// If all matches have empty values, this fallback is written instead.
				String strGeocode = StringTable.bzw(1064363531);

				// The first non-empty value among the matching rows wins, in the order the lookup
				// table was read.
				foreach (DataRow oCmatchingDataRows in oMatchingDataRows)
				{
					String strCurrentGeocode = (String)oCmatchingDataRows[
						m_iGeocodeTableColumn];

					if (strCurrentGeocode != String.Empty)
					{
						strGeocode = strCurrentGeocode;
						break;
					}
				}

				// Rows with no match keep the new column's default value.
				oDataRow[oGeocodeColumn] = strGeocode;
			}
		}
	}

	//*************************************************************
	//  Field: IsLoaded
	//
	/// <summary>
	/// True if the lookup table was read.
	/// </summary>
	//*************************************************************

	public static readonly Boolean IsLoaded;

	//*************************************************************
	//  Field: m_oDataTable
	//
	/// <summary>
	/// Data containing the lookup table.
	/// </summary>
	//*************************************************************

	private static readonly DataTable m_oDataTable;

	//*************************************************************
	//  Field: m_iGeocodeTableColumn
	//
	/// <summary>
	/// Column in m_oDataTable containing the values to copy.
	/// </summary>
	//*************************************************************

	private static readonly DataColumn m_iGeocodeTableColumn;

	//*************************************************************
	//  Field: RowsByKey
	//
	/// <summary>
	/// A lookup containing the rows of the lookup table by key.
	/// </summary>
	//*************************************************************

	public static readonly ILookup<String, DataRow> RowsByKey;
}
