/*
 * Loads an id-to-name map from the ids database the first time the class is used. If the load
 * fails, the map is left empty.
 */
using System;
using System.Collections.Generic;
using System.Data;

internal static class IdNameLookup
{
   public static Dictionary<int, string> idNames;

   static IdNameLookup()
   {
      if (!TableLoader.TryLoad(FilePaths.IdNamesDatabase, StringTable.ccl(221387162), new Action<DataTable>(LoadIdNames)))
      {
         idNames = new Dictionary<int, string>(0);
      }
   }

   internal static void LoadIdNames(DataTable dt)
   {
      DataRowCollection rows = dt.Rows;
      idNames = new Dictionary<int, string>(rows.Count);
      for (int i = 0; i < rows.Count; ++i)
      {
         DataRow row = rows[i];
         // Column 0 must hold an int and column 1 a string, and a repeated id makes Add throw.
         idNames.Add((int)row[0], (string)row[1]);
      }
   }
}
