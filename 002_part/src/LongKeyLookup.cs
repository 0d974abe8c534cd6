/*
 * Loads a map from NPA number to code the first time the class is used. If the table cannot be
 * loaded, the map is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;

internal static class LongKeyLookup
{
   public static Dictionary<long, string> keyNames;

   static LongKeyLookup()
   {
      if (!TableLoader.TryLoad(FilePaths.KeyNamesDatabase, StringTable.ccl(221387162), new Action<DataTable>(LoadKeyNames)))
      {
         keyNames = new Dictionary<long, string>(0);
      }
   }

   internal static void LoadKeyNames(DataTable dt)
   {
      int ii;
      DataRowCollection rows = dt.Rows;
      DataRow row;
      DataColumn DNLHIndex = dt.Columns["NPA:"];
      DataColumn CodeIndex = dt.Columns["Code"];
      keyNames = new Dictionary<long, string>(rows.Count);
      for (ii = 0; ii < rows.Count; ++ii)
      {
         row = rows[ii];
         // These unboxing casts need the NPA column typed as long and Code as string, and a
         // repeated NPA makes Add throw.
         keyNames.Add((long)row[DNLHIndex], (string)row[CodeIndex]);
      }
   }
}
