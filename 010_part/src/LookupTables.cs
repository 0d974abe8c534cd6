/// <summary>
/// Two parallel arrays of nine entries each: Names holds resource strings and Kinds holds a
/// ColumnKind, so one index selects a matching pair from both.
/// </summary>
internal static class LookupTables
{
    public static readonly string[] Names = {
        ResourceText.csz(1263264346), ResourceText.csz(1263264324), ResourceText.csz(1263264311),
        ResourceText.csz(1263264288), ResourceText.csz(1263264274), ResourceText.csz(1263264260),
        ResourceText.csz(1263264255), ResourceText.csz(1263264208), ResourceText.csz(1263264202)
    };

    public static readonly ColumnKind[] Kinds = {
        ColumnKind.cxw, ColumnKind.cxx, ColumnKind.cxw, ColumnKind.cxx, ColumnKind.cxw, ColumnKind.cxx, ColumnKind.cxw, ColumnKind.cxx, ColumnKind.cxx,
    };
}
