/// <summary>
/// Plain mutable holder of four public fields with no behavior of its own.
/// </summary>
internal sealed class FileInfoRecord
{
  public int Index;
  public double Ratio;
  public int Total;
  public int Version;

  public FileInfoRecord()
  {
  }
}
