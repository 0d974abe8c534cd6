/*
 * Runs SQL statements held in ResourceStrings against a SQLite connection, picking the optional
 * ones from flags read out of the database. EnsureSchema and MigrateSchema each call
 * ReadSchemaFlags first. Each then runs one base statement and up to three more, each guarded by
 * one flag, and the two methods differ only in which stored statements they run. ReadSchemaFlags
 * gets a table through Database.RetrieveData and derives every flag from the first three rows of
 * one column.
 */
using System;
using System.Data.SQLite;

static class SqliteSchema
{
  public static readonly DateTime EmptyDate = DateTime.MinValue;

  public static void EnsureSchema(SQLiteConnection connection)
  {
    bool bHasTrackingData, bHasLACData, bHasAdditionalAttributeData;
    int iUnknownColumnCount;

    ReadSchemaFlags(connection, out bHasTrackingData, out bHasLACData, out bHasAdditionalAttributeData, out iUnknownColumnCount);

    // One command is reused with its CommandText replaced before each ExecuteNonQuery, and the
    // base statement always runs before any optional one.
    using(SQLiteCommand command = connection.CreateCommand())
    {
      command.CommandText = ResourceStrings.Get(1925102942);
      command.ExecuteNonQuery();

      if(bHasTrackingData)
      {
        command.CommandText = ResourceStrings.Get(1925102223);
        command.ExecuteNonQuery();
      }

      if(bHasLACData)
      {
        command.CommandText = ResourceStrings.Get(1925102272);
        command.ExecuteNonQuery();
      }

      if(bHasAdditionalAttributeData)
      {
        command.CommandText = ResourceStrings.Get(1925102331);
        command.ExecuteNonQuery();
      }
    }
  }

  public static void MigrateSchema(SQLiteConnection connection)
  {
    bool bHasTrackingData, bHasLACData, bHasAdditionalAttributeData;
    int nUnknownColumnCount;

    ReadSchemaFlags(connection, out bHasTrackingData, out bHasLACData, out bHasAdditionalAttributeData, out nUnknownColumnCount);

    using(SQLiteCommand command = connection.CreateCommand())
    {
      // The same order is kept here: the base statement first, then the statements chosen by the
      // tracking, LAC and additional-attribute flags.
      command.CommandText = ResourceStrings.Get(1925102134);
      command.ExecuteNonQuery();

      if(bHasTrackingData)
      {
        command.CommandText = ResourceStrings.Get(1925102169);
        command.ExecuteNonQuery();
      }

      if(bHasLACData)
      {
        command.CommandText = ResourceStrings.Get(1925102470);
        command.ExecuteNonQuery();
      }

      if(bHasAdditionalAttributeData)
      {
        command.CommandText = ResourceStrings.Get(1925102508);
        command.ExecuteNonQuery();
      }
    }
  }

  public static void ReadSchemaFlags(SQLiteConnection connection, out bool bHasTrackingData, out bool bHasLACData, out bool bHasAdditionalAttributeData, out int iUnknownColumnCount)
  {
    System.Data.DataTable dt;

    Database.RetrieveData(connection, ResourceStrings.Get(1925102552), out dt);
    // Row 2's value must equal the marker string exactly, and any other text leaves the flag
    // false.
    bHasTrackingData = ((string)dt.Rows[2][ResourceStrings.Get(1925102552)]) == ResourceStrings.Get(1925102567);
    // Row 1 holds a comma-separated pair whose first item sets bHasLACData and whose second sets
    // bHasAdditionalAttributeData.
    string[] additionalColumns = ((string)dt.Rows[1][ResourceStrings.Get(1925102552)]).Split(',');
    bHasLACData = additionalColumns[0] == ResourceStrings.Get(1925102567);
    bHasAdditionalAttributeData = additionalColumns[1] == ResourceStrings.Get(1925102567);
    // This counts the commas in row 0, so a value "a,b,c" splits into 3 parts and gives 2.
    iUnknownColumnCount = ((string)dt.Rows[0][ResourceStrings.Get(1925102552)]).Split(',').Length - 1;
  }
}
