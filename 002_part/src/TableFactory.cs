/*
 * Builds empty DataTables with a fixed column layout for call records, with optional extra columns
 * for reports.
 */
using System;
using System.Data;

internal static class TableFactory
{
   public static DataTable CreateBaseTable()
   {
      DataTable dt = new DataTable();
      // Columns given no type default to string.
      dt.Columns.AddRange(new DataColumn[]
      {
         new DataColumn("Origin"), new DataColumn("OrigLate"), new DataColumn("Date", typeof(DateTime)), new DataColumn("Time", typeof(DateTime)),
         new DataColumn("Duration", typeof(int)), new DataColumn("Feature"), new DataColumn("CarrierID"), new DataColumn("CallType"), new DataColumn("Destination"),
         new DataColumn("DestLate")
      });
      return dt;
   }

   public static DataTable CreateReportTable(bool withLocation)
   {
      DataTable dt = CreateBaseTable();
      dt.Columns.Add("Email");

      // With location the report table has 13 columns: the ten base columns, Email, and two
      // doubles.
      if (withLocation)
      {
         dt.Columns.Add("Destination Lat", typeof(double));
         dt.Columns.Add("Destination Long", typeof(double));
      }
      return dt;
   }
}
