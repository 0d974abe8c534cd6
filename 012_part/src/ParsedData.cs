/// <summary>
/// Column names plus rows stored as string arrays.
/// </summary>
internal sealed class ParsedData
{
    public string[] Names;
    public string[][] Rows;
}
