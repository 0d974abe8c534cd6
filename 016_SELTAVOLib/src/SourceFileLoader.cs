/*
 * Finds HTML-exported log tables in the directory from PathConfig and lets the user choose among
 * them. TryPickSourceFile returns one full path from a single-choice dialog. TryLoadRecords takes
 * several chosen files, keeps the tables that pass HasExpectedColumns, and groups their rows by
 * the requested column. Each method checks the directory and file list first; a problem is logged
 * at debug level and returns false with empty outputs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

#nullable disable warnings

internal static class SourceFileLoader
{
   // read table header and check if it is correct SELTAVO log
   public static bool HasExpectedColumns(DataTable tableHtml) {
      DataColumnCollection columnsHtml = tableHtml.Columns;

      // The header must have exactly seven columns in this exact order, compared by case-sensitive
      // equality. Any extra, missing or reordered column rejects the table.
      return columnsHtml.Count == 7 &&
             columnsHtml[0].ColumnName == Consts.HeaderID &&
             columnsHtml[1].ColumnName == Consts.HeaderDateTime &&
             columnsHtml[2].ColumnName == Consts.HeaderPhone1 &&
             columnsHtml[3].ColumnName == Consts.HeaderAction &&
             columnsHtml[4].ColumnName == Consts.HeaderDuration &&
             columnsHtml[5].ColumnName == Consts.HeaderPhone2 &&
             columnsHtml[6].ColumnName == Consts.HeaderTechnology;
   }

   public static bool TryPickSourceFile(out string htmlFilePath) {
      htmlFilePath = string.Empty;

      // check that directory with parsed data is accessible
      string htmlDirectory = PathConfig.GetHtmlDirectory();
      if (!Directory.Exists(htmlDirectory)) {
         Logger.Debug($"Directory {htmlDirectory} doesnt exist.");
         return false;
      }

      // read and check html file names in the directory
      string[] htmlFileNames = Directory.EnumerateFiles(htmlDirectory, Consts.HtmlFileSelector).Select(Path.GetFileNameWithoutExtension).ToArray();
      int fileCount = htmlFileNames.Length;
      if (fileCount == 0) {
         Logger.Debug($"There are 0 html files in directory {htmlDirectory}");
         return false;
      }

      // select single html file
      ListPickerDialog htmlForm = new(Consts.SelectHtmlFormCaption, htmlFileNames);
      using (htmlForm) {
         if (htmlForm.ShowDialog() != DialogResult.OK) {
            return false;
         }

         // The dialog returns the chosen position through Tag as a boxed int, which indexes
         // htmlFileNames.
         int selectedHtmlIndex = (int)htmlForm.Tag;

         htmlFilePath = Path.Combine(htmlDirectory, htmlFileNames[selectedHtmlIndex] + Consts.HtmlFilePostfix);
      }

      return true;
   }

   // parse requested html files
   public static bool TryLoadRecords(string dataFilter, out List<SourceRecord> rawEntries, out int entriesCount) {
      rawEntries = null;
      entriesCount = 0;

      // check that directory with parsed data is accessible
      string htmlDirectory = PathConfig.GetHtmlDirectory();
      if (!Directory.Exists(htmlDirectory)) {
         Logger.Debug($"Directory {htmlDirectory} doesnt exist.");
         return false;
      }

      // read and check html file names in the directory
      string[] htmlFileNames = Directory.EnumerateFiles(htmlDirectory, Consts.HtmlFileSelector).Select(Path.GetFileNameWithoutExtension).ToArray();
      int fileCount = htmlFileNames.Length;
      if (fileCount == 0) {
         Logger.Debug($"There are 0 html files in directory {htmlDirectory}");
         return false;
      }

      // select html files in MultiFileSelectorForm
      int[] selectedHtmlIndexes;
      ItemSelectionForm htmlForm = new(Consts.SelectHtmlFormCaption, htmlFileNames, string.Empty);
      using (htmlForm) {
         if (htmlForm.ShowDialog() != DialogResult.OK) {
            return false;
         }

         // Tag holds the chosen indexes as int[]. An empty array parses nothing and ends in the
         // false return at the end.
         selectedHtmlIndexes = (int[])htmlForm.Tag;
      }

      // parsing the selected html files
      rawEntries = new(selectedHtmlIndexes.Length);
      for (int i = 0; i < selectedHtmlIndexes.Length; i++) {
         // get single html file name
         string filePath = Path.Combine(htmlDirectory, htmlFileNames[selectedHtmlIndexes[i]] + Consts.HtmlFilePostfix);

         // parse single file
         if (DataLoader.TryLoadTable(filePath, StringDecryptor.Decrypt(-291173052), out DataTable tableHtml)) {
            if (tableHtml.Rows.Count == 0 || !HasExpectedColumns(tableHtml)) {
               continue;
            }

            // dataFilter is expected to be one of the seven header names.
            DataColumn dataColumn = tableHtml.Columns[dataFilter];

            var dataRows = RowHelper.GetRows(tableHtml);
            // Phone values are grouped by their TextHelper.Normalize form, so texts that normalize
            // alike share a key. Other columns group by exact ordinal text.
            var dataLookup = dataFilter == Consts.HeaderPhone1 ?
               dataRows.ToLookup(r => TextHelper.Normalize((string)r[dataColumn]), StringComparer.Ordinal)
               : dataRows.ToLookup(r => (string)r[dataColumn], StringComparer.Ordinal);

            // This counts distinct keys, not rows. For example, five rows holding two distinct
            // phones add 2.
            int dataCount = dataLookup.Count;
            // When there is one key and the first row's value is empty, the file is treated as
            // having no values.
            if (dataCount == 1 && (string)tableHtml.Rows[0][dataColumn] == string.Empty) {
               continue;
            }

            DataColumnCollection dataColumns = tableHtml.Columns;
            rawEntries.Add(new SourceRecord {
               FileName = htmlFileNames[selectedHtmlIndexes[i]],
               DataLookup = dataLookup,
               ID_PSA = dataColumns[Consts.HeaderAction],
               DateTime = dataColumns[Consts.HeaderDuration],
               Technology = dataColumns[Consts.HeaderPhone2],
               Coordinates = dataColumns[Consts.HeaderTechnology],
            });

            entriesCount += dataCount;
         }
      }

      // Succeeds only if at least one selected file gave a usable table.
      if (rawEntries.Count == 0) {
         Logger.Debug($"CDRe tables in selected files are empty or incomplete.");
         return false;
      }

      return true;
   }
}
