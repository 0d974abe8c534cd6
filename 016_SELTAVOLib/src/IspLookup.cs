/*
 * Loads ISP entries once, from the static constructor. If DataLoader.TryLoad fails, Entries
 * becomes an empty dictionary, so readers never see null.
 */
using System.Collections.Generic;
using System.Data;

internal static class IspLookup
{
   public static Dictionary<int, NameValuePair> Entries;

   static IspLookup() {
      if (!DataLoader.TryLoad(DataSources.IspTable, StringDecryptor.Decrypt(-291173052), LoadEntries)) {
         Entries = new Dictionary<int, NameValuePair>(0);
      }
   }

   internal static void LoadEntries(DataTable table) {
      DataRowCollection rows = table.Rows;
      Entries = new Dictionary<int, NameValuePair>(rows.Count);
      for (int i = 0; i < rows.Count; i++) {
         DataRow row = rows[i];
         // Column 0 must be an int key and columns 1 and 2 must be strings. A repeated key makes
         // Dictionary.Add throw.
         Entries.Add((int)row[0], new NameValuePair((string)row[1], (string)row[2]));
      }
   }
}
