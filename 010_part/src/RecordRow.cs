using System;

#nullable disable
public sealed class RecordRow
{
  public int Index;
  public bool Enabled;
  public string Label;
  public double Minimum;
  public double Maximum;
  public int Width;
  public int Height;
  public DateTime CreatedAt;
}
