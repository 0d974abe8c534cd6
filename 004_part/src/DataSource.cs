using System;
using System.Collections.Generic;

/// <summary>
/// The loaded sources, filled once per session from the database.
/// </summary>
internal static class SessionData
{
    public static List<DataSource> DataSources = new List<DataSource>();
}

/// <summary>
/// A source (row of T_ZIP) and its columns. Its files are named after it in the data folder:
/// Name + ".dat", and Name + column name for each column.
/// </summary>
public sealed class DataSource
{
    public long Id;
    public string Name;
    public DateTime ModifiedTime;
    public int TableNumber;
    public List<ColumnInfo> Columns;

    /// <summary>
    /// The start of the column files' paths, which search finds under Name + column name.
    /// </summary>
    public string BasePath => Name;
}

/// <summary>
/// A column of a source; its records are in the SQLite file BasePath + FileName.
/// </summary>
public sealed class ColumnInfo
{
    public string Name;
    public bool IsFrom;
    public bool IsTo;
    public int SheetIndex;

    public string FileName => Name;

    /// <summary>
    /// The record query takes the number once. Nothing sets this to false: the two-number form
    /// (SqliteRecordLoader.cs:44) has nothing between its two parameters, which SQLite refuses.
    /// </summary>
    public bool IsSingle = true;
}
