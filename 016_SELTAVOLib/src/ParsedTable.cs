sealed class ParsedTable
{
    public string[] Headers;
    public string[][] Rows;
}
