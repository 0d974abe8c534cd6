/// <summary>
/// Holds a text span with start and end offsets.
/// </summary>
internal abstract class KeyedValueBase
{
  public int StartOffset;
  public int EndOffset;
  public string Text;

  public virtual string Describe() => description;

  /// <summary>
  /// The kind code 0-10 (the index into KnownNameList.Names), under the names its callers use.
  /// </summary>
  public int kind;
  public int Kind { get => kind; set => kind = value; }
  public int sortOrder { get => kind; set => kind = value; }
  public int KindIndex { get => kind; set => kind = value; }

  /// <summary>
  /// The key, under the names its callers use.
  /// </summary>
  public int key;
  public int Key { get => key; set => key = value; }
  public int value { get => key; set => key = value; }
  public int Code { get => key; set => key = value; }

  /// <summary>
  /// The text, under the names its callers use.
  /// </summary>
  public string description;
  public string Value { get => description; set => description = value; }
  public string text { get => description; set => description = value; }
  public string Description { get => description; set => description = value; }
  public string Label { get => description; set => description = value; }

  public virtual string ToText() => ToString();

  public virtual string Serialize() => ToString();

  public virtual string FormatKey() => key.ToString();

  protected KeyedValueBase()
  {
  }
}
