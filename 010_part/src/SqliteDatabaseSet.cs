using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

#nullable disable
public sealed class SqliteDatabaseSet
{
  public readonly string Name;
  public readonly ConfigLoader Config;
  public readonly List<MediaFile> Databases;
  public readonly DataTable Summary;
  public readonly int TotalRows;
  public readonly bool[] SkipFlags;

  public SqliteDatabaseSet(string name, ConfigLoader config)
  {
    this.Name = name;
    this.Config = config;
    this.Databases = new List<MediaFile>(config.FileNames.Count);
    for (int index1 = 0; index1 < config.FileNames.Count; ++index1)
    {
      string path1 = config.FolderPath + jx.csz(1263257619) + config.FileNames[index1];
      CaseFileHeader headerData;
      if (MediaFile.TryReadHeader(path1, out headerData))
      {
        OpenOptions iOOptions = (OpenOptions) 320;
        if (headerData.Kind == 1 || headerData.Kind == 6)
          iOOptions |= OpenOptions.ReadTimes;
        MediaFile metaData;
        if (MediaFile.TryOpen(path1, out metaData, iOOptions, false, jx.csz(1263264171)))
          this.Databases.Add(metaData);
      }
    }
    this.SkipFlags = new bool[this.Databases.Count];
    this.Summary = new DataTable();
    DataColumnCollection columns = this.Summary.Columns;
    columns.Add(jx.csz(1263257627));
    columns.Add(jx.csz(1263257611));
    columns.Add(jx.csz(1263262309));
    columns.Add(jx.csz(1263262294));
    columns.Add(jx.csz(1263259642));
    columns.Add(jx.csz(1263259627));
    columns.Add(jx.csz(1263259608));
    columns.Add(jx.csz(1263259595));
    columns.Add(jx.csz(1263263289), typeof (int));
    ColumnHelper.HideColumns(columns, 4, 4);
    for (int index2 = 0; index2 < this.Databases.Count; ++index2)
    {
      MediaFile metaData = this.Databases[index2];
      SQLiteConnection connection = new SQLiteConnection(SqliteHelper.ConnectionString(metaData.FilePath));
      try
      {
        connection.Open();
        int count = RecordQueries.CountRecords(connection);
        this.Summary.Rows.Add(metaData.FileName, FileKindNames.Names[metaData.Kind], PrimaryNames.NameAt(metaData.PrimaryNameIndex), SecondaryNames.NameAt(metaData.SecondaryNameIndex), metaData.FirstTime.ToString(jx.csz(1263266524)), metaData.FirstTime.ToString(jx.csz(1263266509)), metaData.LastTime.ToString(jx.csz(1263266524)), metaData.LastTime.ToString(jx.csz(1263266509)), count);
        this.TotalRows += count;
        List<string> tableNames;
        if (SqliteHelper.TryGetTableNames(connection, out tableNames))
          this.SkipFlags[index2] = tableNames.Contains(jx.csz(1263259578));
      }
      finally
      {
        connection.Dispose();
      }
    }
  }

  public HashSet<string> QueryDistinctValues(string name)
  {
    HashSet<string> stringSet = new HashSet<string>(StringComparer.Ordinal);
    for (int index = 0; index < this.Databases.Count; ++index)
    {
      using (SQLiteConnection connection = new SQLiteConnection(SqliteHelper.ConnectionString(this.Databases[index].FilePath)))
      {
        connection.Open();
        using (SQLiteDataReader reader = RecordQueries.ExecuteReader(connection, name))
        {
          while (reader.Read())
            stringSet.Add(reader.GetString(0));
        }
      }
    }
    return stringSet;
  }

  public void AttachAll()
  {
    for (int index = 0; index < this.Databases.Count; ++index)
    {
      if (!this.SkipFlags[index])
      {
        CaseDatabase.Attach(this.Databases[index].FilePath, true, !this.Databases[index].Options.ReadOnly);
        this.SkipFlags[index] = true;
      }
    }
  }
}
