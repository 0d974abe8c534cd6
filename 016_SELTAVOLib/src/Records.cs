/*
 * Plain data holders with public fields and no logic: an import session's tables and project
 * details, a count-ratio-total measure, and a per-record row.
 */
using System;
using System.Collections.Generic;
using System.Data;

internal sealed class ImportSession
{
   public List<DataTable> Tables;
   public string ProjectName;
   public string ProjectPath;
   public string ProjectNote;
}

internal sealed class MeasureRecord
{
   public int Count;
   public double Ratio;
   public int Total;
}

internal sealed class RecordData
{
   public int Index;
   public bool IsActive;
   public string Name;
   public double Weight;
   public double Score;
   public int Level;
   public int Category;
   public DateTime Date;
}
