using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

/// <summary>
/// Extension methods for <see cref="DataTable"/>.
/// </summary>
internal static class DataTableExtensions
{
    /// <summary>
    /// Stores <paramref name="keyName"/> in the "PrimaryKey" extended property of
    /// <paramref name="dataTable"/>.
    /// </summary>
    public static void SetExtendedNote(this DataTable dataTable, string keyName)
    {
        dataTable.ExtendedProperties["PrimaryKey"] = keyName;
    }

    /// <summary>
    /// Stores <paramref name="indexName"/> in the "SetIndex" extended property of
    /// <paramref name="dataTable"/>.
    /// </summary>
    public static void SetExtendedLabel(this DataTable dataTable, string indexName)
    {
        dataTable.ExtendedProperties["SetIndex"] = indexName;
    }

    /// <summary>
    /// Returns a copy of <paramref name="dataTable"/> sorted by "RowIndex" and named
    /// <paramref name="tableName"/>; the default view of the original is sorted too.
    /// </summary>
    public static DataTable ToSortedDistinctTable(
        this DataTable dataTable, string tableName)
    {
        DataView dataView = dataTable.DefaultView;
        // Sorting requires a column named "RowIndex"; the sort stays on the original table's
        // default view.
        dataView.Sort = "RowIndex ASC";

        // The copy takes rows in view order and also honours any filter set on the default view.
        return dataView.ToTable(tableName);
    }

    /// <summary>
    /// Uses "NewColumnName" -> "NewColumnName1" -> "NewColumnName2" -> and so on to
    /// ensure uniqueness, returning the first unique name.
    /// </summary>
    public static string GetUniqueColumnName(
        this DataTable dataTable, string newColumnName)
    {
        // If "dataTable" doesn't contain "newColumnName", then the name is already
        // unique.
        if (!dataTable.Columns.Contains(newColumnName))
            return newColumnName;

        // The loop ends because a table has finitely many names. Example: with "Total" and
        // "Total1" present, "Total2" is returned.
        for (int counter = 1; ; counter++)
        {
            string testName = $"{newColumnName}{counter}";

            // Is this test header unique?
            if (!dataTable.Columns.Contains(testName))
                return testName;
        }
    }

    /// <summary>
    /// Trims the strings in "dataTable", blanks short marker cells such as "#" or "'",
    /// and cuts the ending from strings that end with " 0".
    /// </summary>
    public static void CleanCellText(this DataTable dataTable)
    {
        DataRowCollection rows = dataTable.Rows;
        int rowCount = rows.Count;
        int columnCount = dataTable.Columns.Count;

        for (int row = 0; row < rowCount; row++)
        {
            // ItemArray returns a copy; the edits take effect only when the whole array is written
            // back below.
            object[] itemArray = rows[row].ItemArray;

            for (int column = 0; column < columnCount; column++)
            {
                // Every cell must hold a string; DBNull or any other type makes this cast throw.
                string text = (string)itemArray[column];
                text = text.Trim(TrimCharacters.PROPER_WHITE_SPACE);

                // Replace single "#" or "'".
                if (text.Length <= 6)
                {
                    // Empty cells are rewritten as well and skip the " 0" check.
                    if (text == "#" || text == "'" || text == string.Empty)
                    {
                        itemArray[column] = string.Empty;
                        continue;
                    }
                }

                // Any other strings ending with " 0".
                itemArray[column] = text.EndsWith(" 0", StringComparison.Ordinal) ?
                    text.Substring(0, text.Length - 2) : text;
            }

            rows[row].ItemArray = itemArray;
        }
    }

    /// <summary>
    /// Returns true if all strings in <paramref name="columnNames"/> name columns
    /// of <paramref name="dataTable"/>.
    /// </summary>
    public static bool HasAllColumns(this DataTable dataTable, string[] columnNames)
    {
        // An empty name array returns true.
        return columnNames.All(dataTable.Columns.Contains);
    }

    /// <summary>
    /// Fills blank cells of <paramref name="targetColName"/> with the data in
    /// <paramref name="sourceColName"/>. If <paramref name="clearSource"/>
    /// is true, each copied source cell is blanked after the copy.
    /// </summary>
    /// <returns>true if both columns exist; otherwise, false.</returns>
    public static bool FillEmptyFromColumn(
        this DataTable dataTable, string targetColName,
        string sourceColName, bool clearSource)
    {
        if (HasAllColumns(dataTable, new[] { targetColName, sourceColName }))
        {
            DataColumn toColumn = dataTable.Columns[targetColName];
            DataColumn fromColumn = dataTable.Columns[sourceColName];

            int rows = dataTable.Rows.Count;
            for (int row = 0; row < rows; row++)
            {
                DataRow eachRow = dataTable.Rows[row];

                // Only exactly empty cells count as blank; whitespace is kept. Both columns must
                // hold strings. Example: target "", source "X" gives target "X", and source ""
                // when clearSource is true.
                if ((string)eachRow[toColumn] == string.Empty)
                {
                    eachRow[toColumn] = eachRow[fromColumn];
                    if (clearSource)
                    {
                        // Don't keep the text in both columns.
                        eachRow[fromColumn] = string.Empty;
                    }
                }
            }

            return true;
        }
        else return false;
    }

    /// <summary>
    /// Creates new column named <paramref name="newColName"/>, merging data from
    /// columns named by strings in <paramref name="strings"/> divided by
    /// <paramref name="divider"/>, excluding empty cells. Then, 
    /// <paramref name="strings"/> columns are deleted after the merge.
    /// Nothing is done if a column named <paramref name="newColName"/> exists.
    /// </summary>
    /// <returns>true if merge succeeds; otherwise, false.</returns>
    /// <example>
    /// This sample shows how to call the <see cref="MergeColumnsInto"/> method.
    /// <code>
    /// public class ColumnExtensionMethodSample
    /// {
    ///     public static void Main()
    ///     {
    ///         DataTable worksheetData = new DataTable();
    ///
    ///         // Works with any number of columns
    ///         bool mergeSuccess = worksheetData.MergeColumnsInto(
    ///             new string[] { "Col1", "Col3", "Col6" }, "ColMix", " ");
    ///     }
    /// }
    /// </code>
    /// </example>
    public static bool MergeColumnsInto(
        this DataTable dataTable, string[] strings, string newColName,
        string divider)
    {
        // An empty name array passes the check and adds a column of empty strings. Each name must
        // appear only once, since the same column cannot be removed twice.
        if (HasAllColumns(dataTable, strings) &&
            !HasAllColumns(dataTable, new[] { newColName }))
        {
            int count = strings.Length;

            // Columns are resolved to objects first so the later removal does not depend on names.
            DataColumn[] columns = new DataColumn[count];
            for (int counter = 0; counter < count; counter++)
            {
                columns[counter] = dataTable.Columns[strings[counter]];
            }

            // Added before the sources are removed so their values can still be read.
            DataColumn TransCol = dataTable.Columns.Add(newColName);
            StringBuilder holder = new StringBuilder();

            DataRowCollection rows = dataTable.Rows;
            for (int i = 0; i < rows.Count; i++)
            {
                DataRow eachRow = rows[i];
                for (int j = 0; j < count; j++)
                {
                    string eachCol = (string)eachRow[columns[j]];
                    if (eachCol != string.Empty)
                    {
                        holder.Append(eachCol);
                        holder.Append(divider);
                    }
                }

                // Drops the trailing divider. Example: "A", "", "C" with divider " " gives "A C";
                // all-empty sources give "".
                eachRow[TransCol] = holder.Length != 0 ?
                    holder.ToString(0, holder.Length - divider.Length) : string.Empty;

                // Reused across rows, so it must be emptied after each one.
                holder.Clear();
            }

            for (int j = 0; j < columns.Length; j++)
            {
                dataTable.Columns.Remove(columns[j]);
            }

            return true;
        }
        else return false;
    }

    /// <summary>
    /// Where both cells are non-blank, writes "colName" "divider" "otherColName"
    /// into "colName".
    /// </summary>
    /// <returns>true if both columns exist; otherwise false.</returns>
    public static bool JoinColumnsLeftToRight(
        this DataTable dataTable, string colName, string otherColName, string divider)
    {
        if (HasAllColumns(dataTable, new[] { colName, otherColName }))
        {
            DataColumn colOne = dataTable.Columns[colName];
            DataColumn colTwo = dataTable.Columns[otherColName];

            DataRowCollection rows = dataTable.Rows;
            for (int i = 0; i < rows.Count; i++)
            {
                DataRow eachRow = rows[i];
                string eachCell1 = (string)eachRow[colOne];

                if (eachCell1 != string.Empty)
                {
                    string eachCell2 = (string)eachRow[colTwo];

                    // We don't want to write "Foo -  - 12a".
                    if (eachCell2 != string.Empty)
                    {
                        // Example: "Foo" and "12a" with " - " give "Foo - 12a"; the other column
                        // is never changed.
                        eachRow[colOne] = eachCell1 + divider + eachCell2;
                    }
                }
            }

            return true;
        }
        else return false;
    }

    /// <summary>
    /// Where both cells are non-blank, writes "otherColName" "divider" "colName"
    /// into "colName".
    /// </summary>
    /// <returns>true if both columns exist; otherwise false.</returns>
    public static bool JoinColumnsRightToLeft(
        this DataTable dataTable, string colName, string otherColName, string divider)
    {
        if (HasAllColumns(dataTable, new[] { colName, otherColName }))
        {
            DataColumn colOne = dataTable.Columns[colName];
            DataColumn colTwo = dataTable.Columns[otherColName];
            DataRowCollection rows = dataTable.Rows;

            for (int i = 0; i < rows.Count; i++)
            {
                DataRow eachRow = rows[i];
                string eachCell1 = (string)eachRow[colOne];
                if (eachCell1 != string.Empty)
                {
                    string eachCell2 = (string)eachRow[colTwo];
                    
                    // Example: "Foo" and "12a" with " - " give "12a - Foo" in colName.
                    if (eachCell2 != string.Empty)
                    {
                        // We don't want to write "Foo -  - 12a".
                        eachRow[colOne] = eachCell2 + divider + eachCell1;
                    }
                }
            }

            return true;
        }
        else return false;
    }

    /// <summary>
    /// Removes the helper columns from <paramref name="dataTable"/>.
    /// </summary>
    public static void RemoveHelperColumns(this DataTable dataTable)
    {
        DataColumnCollection columns = dataTable.Columns;
        columns.Remove("");
        columns.Remove("");
        columns.Remove("");
        columns.Remove("");
        columns.Remove("");
    }

    /// <summary>
    /// Returns <see cref="DataTable.Rows"/> as an <see cref="IEnumerable{DataRow}"/>.
    /// </summary>
    public static IEnumerable<DataRow> AsEnumerableRows(this DataTable dataTable)
    {
        // Deferred: rows are read when the result is enumerated, not at this call.
        return dataTable.Rows.Cast<DataRow>();
    }
}
