/// <summary>
/// Plain value holders for rectangle edges and start–end integer ranges, plus a try-style string
/// lookup delegate.
/// </summary>
internal struct Bounds
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
}

internal struct IntPair
{
    public int Start;
    public int End;
}

internal delegate bool TryLookupHandler(string key, out string value);
