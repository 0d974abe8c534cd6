/*
 * Extension helpers over DataColumnCollection. Two of them hide columns by position through
 * ColumnHelper.HideColumn rather than removing them, one copies the collection into a typed array,
 * and one checks a column name exactly.
 */
using System;
using System.Data;

static class DataColumnExtensions
{
    public static void RemoveColumnRange(this DataColumnCollection columns, int start, int count)
    {
        // i and start advance together, so count columns from start onward are hidden; an index
        // past the end throws.
        for (int i = 0; i < count; i++, start++)
        {
            ColumnHelper.HideColumn(columns[start]);
        }
    }

    public static void RemoveColumns(this DataColumnCollection columns, int[] indices)
    {
        for (int i = 0; i < indices.Length; i++)
        {
            ColumnHelper.HideColumn(columns[indices[i]]);
        }
    }

    /// <summary>
    /// To avoid casting from Array to DataColumn[]
    /// </summary>
    public static DataColumn[] ToArray(this DataColumnCollection columns)
    {
        DataColumn[] result = new DataColumn[columns.Count];
        columns.CopyTo(result, 0);

        return result;
    }

    public static bool HasColumn(this DataColumnCollection columns, string name)
    {
        // Contains matches names regardless of case, so comparing ColumnName with == makes the
        // check case-sensitive.
        return columns.Contains(name) && columns[name].ColumnName == name;
    }
}
