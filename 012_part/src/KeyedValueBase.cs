/// <summary>
/// Holds a text span with start and end offsets.
/// </summary>
internal abstract class KeyedValueBase
{
  public int StartOffset;
  public int EndOffset;
  public string Text;

  public virtual string Describe() => cib;

  /// <summary>
  /// The kind code 0-10 (the index into KnownNameList.Names), under the names its callers use.
  /// </summary>
  public int chz;
  public int Kind { get => chz; set => chz = value; }
  public int sortOrder { get => chz; set => chz = value; }
  public int KindIndex { get => chz; set => chz = value; }

  /// <summary>
  /// The key, under the names its callers use.
  /// </summary>
  public int cia;
  public int Key { get => cia; set => cia = value; }
  public int value { get => cia; set => cia = value; }
  public int Code { get => cia; set => cia = value; }

  /// <summary>
  /// The text, under the names its callers use.
  /// </summary>
  public string cib;
  public string Value { get => cib; set => cib = value; }
  public string text { get => cib; set => cib = value; }
  public string Description { get => cib; set => cib = value; }
  public string Label { get => cib; set => cib = value; }

  public virtual string ToText() => ToString();

  public virtual string Serialize() => ToString();

  public virtual string FormatKey() => cia.ToString();

  protected KeyedValueBase()
  {
  }
}
