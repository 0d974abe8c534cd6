/// <summary>
/// Immutable pair of a string key and an EntryBase, both fixed at construction.
/// </summary>
internal sealed class KeyedSource
{
    public readonly string Key;

    public readonly EntryBase Source;

    public KeyedSource(string label, EntryBase ef)
    {
        Key = label;
        Source = ef;
    }
}
