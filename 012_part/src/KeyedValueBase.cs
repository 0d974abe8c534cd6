/// <summary>
/// Holds a text span with start and end offsets.
/// </summary>
internal abstract class KeyedValueBase
{
  public int StartOffset;
  public int EndOffset;
  public string Text;

  public abstract string Describe();

  protected KeyedValueBase()
  {
  }
}
