/*
 * Indexes a report table's flagged rows by calendar day between the context's start and end dates.
 * It also keeps a settable integer cursor.
 */
using System;
using System.Data;
using System.Linq;

internal sealed class DateIndex
{
   public readonly ReportContext Source;
   public readonly DateTime StartDate;
   public readonly DateTime EndDate;
   public readonly ILookup<DateTime, DataRow> DatesByDay;
   private int index;

   public DateIndex(ReportContext context) {
      Source = context;
      StartDate = context.Start.Date;
      EndDate = context.End.Date;
      DataColumn flagColumn = context.Table.Columns[StringDecryptor.Decrypt(-291164365)];
      DataColumn dateColumn = context.Table.Columns[StringDecryptor.Decrypt(-291174695)];
      // Keeps only rows whose flag column is non-null and non-zero, and keys them by the date part
      // of the date column. An ILookup returns an empty sequence for days that have no rows.
      DatesByDay = RowHelper.GetRows(context.Table)
         .Where(row => !row.IsNull(flagColumn) && row.Field<double>(flagColumn) != 0d)
         .ToLookup(row => row.Field<DateTime>(dateColumn).Date);
   }

   public int GetIndex() {
      return index;
   }

   public void SetIndex(int value) {
      index = value;
   }
}
