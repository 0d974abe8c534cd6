using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Lets the user pick data set files from the data directory and loads them.
/// </summary>
internal static class DataSetImporter
{
    /// <summary>
    /// Whether the table has exactly the seven expected columns in the expected order.
    /// </summary>
    public static bool HasExpectedColumns(DataTable table)
    {
        var columns = table.Columns;

        // Names are compared case-sensitively and by position, so reordered or extra columns fail
        // the check.
        return columns.Count == 7
            && columns[0].ColumnName == oo.dav(-2043355603)
            && columns[1].ColumnName == oo.dav(-2043348297)
            && columns[2].ColumnName == oo.dav(-2043348610)
            && columns[3].ColumnName == oo.dav(-2043355435)
            && columns[4].ColumnName == oo.dav(-2043351192)
            && columns[5].ColumnName == oo.dav(-2043355594)
            && columns[6].ColumnName == oo.dav(-2043355424);
    }

    /// <summary>
    /// Lets the user pick one data set file from the data directory.
    /// </summary>
    /// <param name="path">The full path of the picked file.</param>
    /// <returns>True if a file was picked.</returns>
    public static bool TryPickFile(out string path)
    {
        path = string.Empty;

        var dir = ConfigPathResolver.ResolveDataDirectory();

        // The resolved directory may be the default, which is not guaranteed to exist.
        if (!Directory.Exists(dir))
        {
            ErrorBox.Show(oo.dav(-2043355403) + dir + oo.dav(-2043355499));
            return false;
        }

        // Only names without extension are shown, and the path is rebuilt from the picked index,
        // so this array's order must match the dialog's items.
        var files = Directory.EnumerateFiles(dir, oo.dav(-2043355475))
                             .Select(f => Path.GetFileNameWithoutExtension(f))
                             .ToArray();

        if (files.Length == 0)
        {
            ErrorBox.Show(oo.dav(-2043351270) + dir + oo.dav(-2043355464));
            return false;
        }

        using (var dialog = new ListPickerDialog(oo.dav(-2043355788), files))
        {
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            // The dialog's Tag holds the picked index into files.
            path = Path.Combine(dir, files[(int)dialog.Tag] + oo.dav(-2043348889));
        }

        return true;
    }

    /// <summary>
    /// Lets the user pick data set files from the data directory and loads their rows grouped by the given column.
    /// </summary>
    /// <param name="keyColumn">The name of the column to group the rows by.</param>
    /// <param name="records">The loaded data sets.</param>
    /// <param name="total">The total number of keys over all loaded data sets.</param>
    /// <returns>True if at least one data set was loaded.</returns>
    public static bool TryLoadRecords(string keyColumn, out List<ImportRecord> records, out int total)
    {
        // records stays null on the early failures, but once the dialog is confirmed it is a list,
        // possibly empty.
        records = null;
        total = 0;

        var dir = ConfigPathResolver.ResolveDataDirectory();

        if (!Directory.Exists(dir))
        {
            ErrorBox.Show(oo.dav(-2043355403) + dir + oo.dav(-2043355499));
            return false;
        }

        var files = Directory.EnumerateFiles(dir, oo.dav(-2043355475))
                             .Select(f => Path.GetFileNameWithoutExtension(f))
                             .ToArray();

        if (files.Length == 0)
        {
            ErrorBox.Show(oo.dav(-2043351270) + dir + oo.dav(-2043355464));
            return false;
        }

        int[] selected;

        using (var dialog = new CheckedListDialog(oo.dav(-2043355788), files, string.Empty))
        {
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            // Tag holds indices into files for every picked entry; an empty selection leaves
            // records empty and reaches the failure message below.
            selected = (int[])dialog.Tag;
        }

        records = new List<ImportRecord>(selected.Length);

        for (var i = 0; i < selected.Length; i++)
        {
            var file = Path.Combine(dir, files[selected[i]] + oo.dav(-2043348889));

            DataTable table;
            // A file that fails to load, has no rows or has the wrong columns is skipped without a
            // message.
            if (DataSetReader.TryReadTable(file, oo.dav(-2043348342), out table) && table.Rows.Count != 0 && HasExpectedColumns(table))
            {
                // keyColumn must name one of the seven columns, otherwise column is null and
                // reading rows fails.
                var column = table.Columns[keyColumn];

                // the key column is normalized before grouping
                var lookup = keyColumn == oo.dav(-2043348610)
                    ? RowEnumeration.GetRows(table).ToLookup(row => TextTruncation.Truncate((string)row[column]), StringComparer.Ordinal)
                    : RowEnumeration.GetRows(table).ToLookup(row => (string)row[column], StringComparer.Ordinal);

                // This counts distinct keys, not rows. With one key every row shares it, so
                // checking the first row below is enough.
                var count = lookup.Count;

                // skip a data set that only holds a single empty key
                if (count != 1 || (string)table.Rows[0][column] != string.Empty)
                {
                    var columns = table.Columns;

                    records.Add(new ImportRecord
                    {
                        FileName = files[selected[i]],
                        RowsByKey = lookup,
                        cpr = columns[oo.dav(-2043355435)],
                        cps = columns[oo.dav(-2043351192)],
                        cpt = columns[oo.dav(-2043355594)],
                        cpu = columns[oo.dav(-2043355424)]
                    });

                    // Keys are counted per data set, so a key present in two data sets adds 2 to
                    // total.
                    total += count;
                }
            }
        }

        if (records.Count == 0)
        {
            ErrorBox.Show(oo.dav(-2043355894));
            return false;
        }

        return true;
    }
}
