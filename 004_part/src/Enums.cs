/// <summary>
/// Windows language ids (LCID).
/// </summary>
internal enum Language
{
    Hungarian = 1038
}

internal enum TextEncoding
{
    Unicode
}

internal enum ExportFormat
{
    Xlsx
}
