using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Handles picking and importing saved summary table files.
/// </summary>
//*****************************************************************************

internal static class ImportHelper
{
    public static Boolean
    HasExpectedColumns
    (
        DataTable dataTable
    )
    {
        DataColumnCollection dataColumns = dataTable.Columns;

        // Order matters: column names are compared by position, not just presence.
        return ( dataColumns.Count == 7

            && dataColumns[0].ColumnName == StringTable.bzw(1064364523)
            && dataColumns[1].ColumnName == StringTable.bzw(1064357233)
            && dataColumns[2].ColumnName == StringTable.bzw(1064357560)
            && dataColumns[3].ColumnName == StringTable.bzw(1064364307)
            && dataColumns[4].ColumnName == StringTable.bzw(1064360110)
            && dataColumns[5].ColumnName == StringTable.bzw(1064364528)
            && dataColumns[6].ColumnName == StringTable.bzw(1064364326)
            );
    }

    //*************************************************************************
    //  Method: TryPickFile()
    //
    /// <summary>
    /// Lets the user pick one file from the data directory.
    /// </summary>
    ///
    /// <param name="fileName">
    /// Path to the file selected by the user.
    /// </param>
    ///
    /// <returns>
    /// true if the caller should do its thing, false otherwise.
    /// </returns>
    //*************************************************************************

    public static Boolean TryPickFile(out String fileName)
    {
            fileName = String.Empty;

            String folderPath = DataFolder.GetPath();

            if (!Directory.Exists(folderPath))
            {
                ApplicationUi.ShowError(
                    StringTable.bzw(1064364339) + folderPath
                    + StringTable.bzw(1064364371)
                    );

                return (false);
            }

            // Only the file names are kept, so the picker lists names without folder or extension.
            String[] fileNames = Directory.EnumerateFiles(folderPath,
                StringTable.bzw(1064364395))
            .Select(Path.GetFileNameWithoutExtension).ToArray();

            if (fileNames.Length == 0)
            {
                    ApplicationUi.ShowError(
                    StringTable.bzw(1064360156) + folderPath
                    + StringTable.bzw(1064364414)
                    );

                return (false);
            }

           using ( ListPickerDialog pickerDialog
                = new ListPickerDialog (
                        StringTable.bzw(1064364722),
                        fileNames
                        )
                )
            {
                // A cancelled dialog returns false and leaves the path empty.
                if (pickerDialog.ShowDialog() != DialogResult.OK)
                {
                    return (false);
                }

                // The name shown in the list had its extension removed, so it is added back to
                // rebuild the full path.
                fileName = Path.Combine(folderPath,
                    fileNames[(Int32)pickerDialog.Tag]
                    + StringTable.bzw(1064357793)
                    );
            }

            return (true);
        }

    //*************************************************************************
    //  Method: TryImportFiles()
    //
    /// <summary>
    /// Lets the user pick files from the data directory and reads their
    /// summary tables, grouped by a key column.
    /// </summary>
    ///
    /// <param name="keyColumnName">
    /// Name of the column whose values group the rows.
    /// </param>
    ///
    /// <param name="imports">
    /// Where the imported tables get stored.
    /// </param>
    ///
    /// <param name="keyCount">
    /// Where the total number of keys gets stored.
    /// </param>
    ///
    /// <returns>
    /// true if at least one file was imported.
    /// </returns>
    //*************************************************************************

    public static Boolean
    TryImportFiles
    (
        String keyColumnName,
        out List<ImportedFile> imports,
        out Int32 keyCount
    )
    {
        // Both outputs are set first so every early return leaves defined values.
        imports = null;
        keyCount = 0;

        String folderPath = DataFolder.GetPath();

        if (!Directory.Exists(folderPath))
        {
            ApplicationUi.ShowError(
                StringTable.bzw(1064364339) + folderPath
                + StringTable.bzw(1064364371)
                );

            return (false);
        }

        String[] fileNames = Directory.EnumerateFiles(folderPath,
            StringTable.bzw(1064364395))
            .Select(filePath => Path.GetFileNameWithoutExtension(filePath))
            .ToArray();

        if (fileNames.Length == 0)
        {
            ApplicationUi.ShowError(
                StringTable.bzw(1064360156) + folderPath
                + StringTable.bzw(1064364414)
                );

            return (false);
        }

        Int32[] selectedIndexes;

        using ( CheckedListDialog pickerDialog = new CheckedListDialog(
            StringTable.bzw(1064364722), fileNames, String.Empty) )
        {
            if (pickerDialog.ShowDialog() != DialogResult.OK)
            {
                return (false);
            }

            // The dialog returns the chosen positions in its Tag, as indexes into the list of file
            // names built above.
            selectedIndexes = (Int32[])pickerDialog.Tag;
        }

        imports = new List<ImportedFile>(selectedIndexes.Length);

        for (Int32 i = 0; i < selectedIndexes.Length; i++)
        {
            String fileName = fileNames[ selectedIndexes[i] ];

            String filePath = Path.Combine(folderPath,
                fileName + StringTable.bzw(1064357793));

            DataTable dataTable;

            // A file is used only if its table reads, has rows, and has the seven expected columns
            // in order; failures are skipped without a message.
            if (SqliteHelper.TryReadTable(filePath,
                    StringTable.bzw(1064357196), out dataTable)
                && dataTable.Rows.Count != 0
                && HasExpectedColumns(dataTable))
            {
                // The key column is looked up by name; a name absent from the table gives null
                // here.
                DataColumn keyColumn = dataTable.Columns[keyColumnName];

                // For this one column, values are truncated before grouping so variants sharing a
                // prefix fall into one group; other columns group on the exact ordinal text.
                ILookup<String, DataRow> rowsByKey =
                    keyColumnName == StringTable.bzw(1064357560)
                    ? DataTableExtensions.AsRows(dataTable).ToLookup(
                        dataRow => TextTruncation.Truncate(
                            (String)dataRow[keyColumn]),
                        StringComparer.Ordinal)
                    : DataTableExtensions.AsRows(dataTable).ToLookup(
                        dataRow => (String)dataRow[keyColumn],
                        StringComparer.Ordinal);

                Int32 groupCount = rowsByKey.Count;

                // A file whose only group has an empty key is treated as having no real data and
                // is skipped; any other file counts.
                if (groupCount != 1
                    || (String)dataTable.Rows[0][keyColumn] != String.Empty)
                {
                    DataColumnCollection dataColumns = dataTable.Columns;

                    imports.Add(new ImportedFile()
                    {
                        FileName = fileName,
                        RowsByKey = rowsByKey,
                        ceb = dataColumns[StringTable.bzw(1064364307)],
                        cec = dataColumns[StringTable.bzw(1064360110)],
                        ced = dataColumns[StringTable.bzw(1064364528)],
                        cee = dataColumns[StringTable.bzw(1064364326)]
                    });

                    // The total is the sum of group counts across files, so a key present in two
                    // files is counted twice.
                    keyCount += groupCount;
                }
            }
        }

        // Picking only files that all fail the checks still ends in an error and a false result.
        if (imports.Count == 0)
        {
            ApplicationUi.ShowError(StringTable.bzw(1064364748));

            return (false);
        }

        return (true);
    }
}
