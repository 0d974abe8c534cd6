using System;
using System.Data;
using System.Linq;

//*************************************************************************
//  Static Class: DataTableExtensions
//
/// <summary>
/// Contains extension methods for a DataTable object.
/// </summary>
///
/// <remarks>
/// These methods are used to manipulate different properties of
/// <see cref="System.Data.DataTable" /> instances.
/// </remarks>
//*************************************************************************

internal static class DataTableExtensions
{
	//*************************************************************
	//  Method: SetTableCaption()
	//
	/// <summary>
	/// Sets the extended table property for the table caption.
	/// </summary>
	///
	/// <param name="t">
	/// Instance of <see cref="System.Data.DataTable" />.
	/// </param>
	///
	/// <param name="stringDate">
	/// String to store.
	/// </param>
	//*************************************************************

    public static void SetTableCaption( this DataTable t, String stringDate )
    {
        t.ExtendedProperties[StringTable.bzw(1064355580)] = stringDate;
	}

	//*************************************************************
	//  Method: SetTableDescription()
	//
	/// <summary>
	/// Sets the extended table property for the table description.
	/// </summary>
	///
	/// <param name="t">
	/// Instance of <see cref="System.Data.DataTable" />.
	/// </param>
	///
	/// <param name="tableType">
	/// String to store.
	/// </param>
	//*************************************************************

    public static void SetTableDescription( this DataTable t, String tableType )
    {
		t.ExtendedProperties[StringTable.bzw(1064355563)] = tableType;
	}

	//*************************************************************
	//  Method: SortToTable()
	//
	/// <summary>
	/// Copies the content of the table in a fixed sort order.
	/// </summary>
	///
	/// <param name="sourceTable">
	/// Instance of <see cref="System.Data.DataTable" />.
	/// </param>
	///
	/// <param name="tableName">
	/// Name of the table to return.
	/// </param>
	//*************************************************************

    public static DataTable SortToTable( this DataTable sourceTable,
		String tableName )
    {
        DataView dataView = sourceTable.DefaultView;
        // This sorts the shared DefaultView of the source table as well, and the sort stays on it
        // after this call returns. Only the sort columns the table holds are used.
        dataView.Sort = String.Join(", ", new[] { "PROVIDER", "EQUIPMENT", "MATLDESC" }
            .Where(sourceTable.Columns.Contains).Select(c => c + " ASC"));

        // ToTable copies the rows in view order, so the new table keeps the sort whatever the
        // source does later.
        return (dataView.ToTable(tableName));
    }

	//*************************************************************
	//  Method: GetUniqueColumnName()
	//
	/// <summary>
	/// Returns a column name that is not yet present within the given
	/// data table.
	/// </summary>
	///
	/// <param name="sourceTable">
	/// Instance of <see cref="System.Data.DataTable" />.
	/// </param>
	///
	/// <param name="columnName">
	/// String containing the name of the column to insert.
	/// </param>
	///
	/// <returns>
	/// The given name, or the name with a number appended.
	/// </returns>
	//*************************************************************

    public static String GetUniqueColumnName( this DataTable sourceTable,
		String columnName )
    {
		// If the requested column is not already in the given table.
        if (sourceTable.Columns.Contains(columnName) == false)
		{
	        // Return same name.
	        return (columnName);
		}

		// Else if the given column name is already there, then repeat.
		Int32 newNumber = 1;
        // The loop ends only when a free name is found. For "NAME", taken names give "NAME_v1_",
        // then "NAME_v2_", and so on.
        while (1 != 0)
        {
			// Concatenate it with just another number.
			String newName = columnName + "_v" + newNumber + "_";

			// If the new column name is not present.
			if (sourceTable.Columns.Contains(newName) == false)
			{
				// Return it.
				return (newName);
			}

			// Increment current number.
			++newNumber;
        }
   }

	//*************************************************************
	//  Method: TrimCellValues()
	//
	/// <summary>
	/// Removes leading and trailing spaces from all cells.
	/// </summary>
	///
	/// <param name="sourceTable">
	/// Instance of<see cref="System.Data.DataTable" />.
	/// </param>
	///
	/// <remarks>
	/// Short entries matching one of the known blank markers are emptied,
	/// and a trailing " ID" is removed.
	/// </remarks>
	//*************************************************************

    public static void TrimCellValues( this DataTable sourceTable )
    {
		// Temporary variable for the column cell content.
		String currentColumn;

		// Every cell is cast to String, so a DBNull or a non-string value throws an
		// InvalidCastException.
		DataRowCollection rows = sourceTable.Rows;

		Int32 rowCount = rows.Count;

		Int32 columnCount = sourceTable.Columns.Count;

		// For every row in the table.
        for (Int32 r = 0; r < rowCount; r++)
        {
			// Assign the current row to an aray of objects.
			Object[] currentRow = rows[r].ItemArray;

			// For every cell within the current row.
            for (Int32 c = 0; c < columnCount; c++)
            {
				// Cast the current content to a string column.
				currentColumn = ((String)currentRow[c]).Trim(TrimChars.WhiteSpace);

				// If the content is at most six characters long and is one
				// of the blank markers.
				if (currentColumn.Length <= 6)
				{
					// Markers are compared only when the trimmed text is six characters or fewer,
					// which skips the four comparisons for longer cells.
					if ( (currentColumn == StringTable.bzw(1064355698)) ||
						(currentColumn == StringTable.bzw(1064355704)) ||
						(currentColumn == StringTable.bzw(1064353932)) ||
						(currentColumn == StringTable.bzw(1064353939)) )
					{
						// The modified value is empty.
						currentRow[c] = String.Empty;

						// An emptied marker skips the " ID" removal below.
						continue;
					}
				}

				// Drop a trailing " ID".
                currentRow[c] = currentColumn.EndsWith(" ID",
					StringComparison.Ordinal)
					? currentColumn.Substring(0, currentColumn.Length - 3)
					: currentColumn;
			}

			// Reset the row items.
			rows[r].ItemArray = currentRow;
        }
    }

	//*************************************************************
	//  Method: HasColumns()
	//
	/// <summary>
	/// Verifies if the given table contains the requested columns.
	/// </summary>
	///
	/// <param name="sourceTable">
	/// Instance of <see cref="System.Data.DataTable" />.
	/// </param>
	///
	/// <param name="columnNames">
	/// Array of strings.
	/// </param>
	///
	/// <returns>
	/// True if the provided column name strings are in the given data
	/// table.
	/// </returns>
	//*************************************************************

    public static Boolean HasColumns( this DataTable sourceTable,
		String[] columnNames )
    {
		// An empty name array returns true.
		return (columnNames.All(sourceTable.Columns.Contains));
	}

	//*************************************************************
	//  Method: FillEmptyFromColumn()
	//
	/// <summary>
	/// Copies the values in a column into the empty cells of another.
	/// </summary>
	///
	/// <param name="sourceTable">
	/// Instance of <see cref="System.Data.DataTable" />.
	/// </param>
	///
	/// <param name="targetColumn">
	/// The name of the column to copy the values into.
	/// </param>
	///
	/// <param name="sourceColumn">
	/// Name of the column to read values from.
	/// </param>
	///
	/// <param name="deleteSourceData">
	/// True to clear the copied source cells.
	/// </param>
	///
	/// <returns>
	/// True if the method was able to copy the values.
	/// </returns>
	//*************************************************************

	public static Boolean FillEmptyFromColumn(this DataTable sourceTable,
		String targetColumn, String sourceColumn, Boolean deleteSourceData)
    {
        if (sourceTable.HasColumns(
			new[] { targetColumn, sourceColumn }))
        {
	        DataColumn targetDataColumn =
		        sourceTable.Columns[targetColumn];

	        DataColumn sourceDataColumn =
		        sourceTable.Columns[sourceColumn];

	        // For every row of the table.
	        for (Int32 r = 0; r < sourceTable.Rows.Count; r++)
	        {
		        DataRow currentDataRow = sourceTable.Rows[r];

		        // Only cells that are exactly empty are filled. A null or DBNull target cell makes
		        // the cast or comparison fail or never match.
		        if ((String)currentDataRow[targetDataColumn] ==
		            String.Empty)
		        {
			        currentDataRow[targetDataColumn] =
				        currentDataRow[sourceDataColumn];

			        // The source is cleared only in rows that were copied, so source values beside
			        // non-empty targets are kept.
			        if (deleteSourceData == true)
			        {
				        currentDataRow[sourceDataColumn] = String.Empty;
			        }
		        }
	        }

	        return (true);
        }

        // Otherwise, method could not complete task.
        return (false);
    }

	//*************************************************************
	//  Method: MergeColumns()
	//
	/// <summary>
	/// Uses content from different columns and creates a new one by
	/// concatenation of strings.
	/// </summary>
	///
	/// <param name="sourceTable">
	/// Instance of <see cref="System.Data.DataTable" />.
	/// </param>
	///
	/// <param name="joinColumns">
	/// Array of column names that will generate the new column.  These
	/// columns are removed afterwards.
	/// </param>
	///
	/// <param name="targetColumn">
	/// The name of the new column created by concatenation.
	/// </param>
	///
	/// <param name="delimiter">
	/// The stream of characters to use as a separator.
	/// </param>
	///
	/// <returns>
	/// True if the operation is completed.
	/// </returns>
	//*************************************************************

	public static Boolean MergeColumns( this DataTable sourceTable,
		String[] joinColumns, String targetColumn, String delimiter)
    {
        // The merge is refused when any source column is missing or the target name already
        // exists, so no existing column is overwritten.
        if (sourceTable.HasColumns(joinColumns) &&
	        !sourceTable.HasColumns(new[] { targetColumn }) )
        {
	        // Save the number of columns requested to concat.
	        Int32 cpt = joinColumns.Length;

	        // Construct an array of columns.
	        DataColumn[] srcJoinColumns = new DataColumn[cpt];

	        for (Int32 i = 0; i < cpt; i++)
	        {
		        srcJoinColumns[i] = sourceTable.Columns[joinColumns[i]];
	        }

	        // Create a target column for the concatenate content.
			DataColumn targetDC = sourceTable.Columns.Add(targetColumn);

	        var sb = new System.Text.StringBuilder();

	        // For every row of the table.
	        for (Int32 r = 0; r < sourceTable.Rows.Count; r++)
	        {
		        DataRow currentDataRow = sourceTable.Rows[r];

		        for (Int32 i = 0; i < cpt; i++)
		        {
			        var currentText =
				        (String)currentDataRow[srcJoinColumns[i]];

			        // Empty cells add no delimiter. For "A", "", "B" with "-" the result is "A-B".
			        if (currentText != String.Empty)
			        {
				        sb.Append(currentText);
				        sb.Append(delimiter);
			        }
		        }

		        // Each part is followed by the delimiter, so one trailing delimiter is cut off
		        // here.
		        currentDataRow[targetDC] = (sb.Length != 0)
			        ? sb.ToString(0, sb.Length - delimiter.Length)
			        : String.Empty;

		        // The builder is reused across rows and must be cleared before the next row.
		        sb.Clear();
	        }

	        // Remove the source columns.
	        for (Int32 i = 0; i < srcJoinColumns.Length; i++)
	        {
		        // The sources are removed only after all rows are written, because the loop above
		        // reads them.
		        sourceTable.Columns.Remove(srcJoinColumns[i]);
	        }

	        return (true);
        }

        // Otherwise, method could not complete task.
        return (false);
    }

   //********************************************************************
   //  Method: ConcatColumns()
   //
   /// <summary>
   /// Appends the content of a second column to the content of a first
   /// column.
   /// </summary>
   ///
   /// <param name="sourceTable">
   /// Instance of <see cref="System.Data.DataTable" />.
   /// </param>
   ///
   /// <param name="sourceColumn">
   /// The name of the first column, which receives the result.
   /// </param>
   ///
   /// <param name="targetColumn">
   /// The name of the second column.
   /// </param>
   ///
   /// <param name="delimiter">
   /// The character string used as a separator.
   /// </param>
   ///
   /// <returns>
   /// True if both columns exist, and false otherwise.
   /// </returns>
   ///
   /// <remarks>
   /// Only rows where both cells are non-empty are changed.
   /// </remarks>
   //*********************************************************************

   public static Boolean ConcatColumns(this DataTable sourceTable,
		String sourceColumn, String targetColumn, String delimiter)
   {
	   if (sourceTable.HasColumns(new[] { sourceColumn, targetColumn }))
        {
	        DataColumn firstDataColumn = sourceTable.Columns[sourceColumn];
	        DataColumn secondDataColumn = sourceTable.Columns[targetColumn];
	        DataRowCollection rows = sourceTable.Rows;

	        for (Int32 r = 0; r < rows.Count; r++)
	        {
		        DataRow currentDataRow = rows[r];
		        String firstText = (String)currentDataRow[firstDataColumn];

		        // An empty first cell stays empty even when the second has text, so no lone
		        // delimiter is produced.
		        if (firstText != String.Empty)
		        {
			        String secondText =
				        (String)currentDataRow[secondDataColumn];

			        if (secondText != String.Empty)
			        {
				        // For "A", "B" and "/" the first cell becomes "A/B". The second column is
				        // left as it is.
				        currentDataRow[firstDataColumn] =
					        firstText + delimiter + secondText;
			        }
		        }
	        }

	        return (true);
		}

        // Otherwise, method could not complete task.
        return (false);
    }

	//********************************************************************
	//  Method: ConcatColumnsReversed()
	//
	/// <summary>
	/// Prepends the content of a second column to the content of a first
	/// column.
	/// </summary>
	///
	/// <param name="sourceTable">
	/// Instance of <see cref="System.Data.DataTable" />.
	/// </param>
	///
	/// <param name="sourceColumn">
	/// The name of the first column, which receives the result.
	/// </param>
	///
	/// <param name="targetColumn">
	/// The name of the second column.
	/// </param>
	///
	/// <param name="delimiter">
	/// The character string used as a separator.
	/// </param>
	///
	/// <returns>
	/// True if both columns exist, and false otherwise.
	/// </returns>
	///
	/// <remarks>
	/// Only rows where both cells are non-empty are changed.
	/// </remarks>
	//*********************************************************************

	public static Boolean ConcatColumnsReversed(this DataTable sourceTable,
		String sourceColumn, String targetColumn, String delimiter)
	{
		if (sourceTable.HasColumns(new[] { sourceColumn, targetColumn }))
		{
			DataColumn firstDataColumn = sourceTable.Columns[sourceColumn];
			DataColumn secondDataColumn = sourceTable.Columns[targetColumn];
			DataRowCollection rows = sourceTable.Rows;

			for (Int32 r = 0; r < rows.Count; r++)
			{
				DataRow currentDataRow = rows[r];
				String firstText = (String)currentDataRow[firstDataColumn];

				if (firstText != String.Empty)
				{
					String secondText =
						(String)currentDataRow[secondDataColumn];

					if (secondText != String.Empty)
					{
						// For "A", "B" and "/" the first cell becomes "B/A".
						currentDataRow[firstDataColumn] =
							secondText + delimiter + firstText;
					}
				}
			}

			return (true);
		}

		// Otherwise, method could not complete task.
		return (false);
	}

	//*************************************************************
	//  Method: RemoveMetaColumns()
	//
	/// <summary>
	/// Removes five non-needed columns in the source table.
	/// </summary>
	///
	/// <param name="sourceTable">
	/// Instance of <see cref="System.Data.DataTable" />.
	/// </param>
	//*************************************************************

	public static void RemoveMetaColumns(this DataTable sourceTable)
	{
		DataColumnCollection columns = sourceTable.Columns;

		// Remove throws if any of these columns is missing, leaving the earlier ones already
		// removed.
		columns.Remove(StringTable.bzw(1064353962));
		columns.Remove(StringTable.bzw(1064353979));
		columns.Remove(StringTable.bzw(1064354006));
		columns.Remove(StringTable.bzw(1064354023));
		columns.Remove(StringTable.bzw(1064354034));
	}

	//*************************************************************
	//  Method: AsRows()
	//
	/// <summary>
	/// Returns the rows of the provided table as an enumerable.
	/// </summary>
	///
	/// <param name="sourceTable">
	/// Instance of <see cref="System.Data.DataTable" />.
	/// </param>
	///
	/// <returns>
	/// An instance of IEnumerable
	/// </returns>
	//*************************************************************

	public static System.Collections.Generic.IEnumerable<DataRow> AsRows(this DataTable sourceTable)
	{
		// Each call is a fresh lazy view over the live row collection.
		return (sourceTable.Rows.Cast<DataRow>());

	}
}
