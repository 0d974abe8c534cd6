/// <summary>
/// Pairs a display label with a file type; both are fixed at construction.
/// </summary>
internal sealed class SourceEntry
{
    public readonly string Label;
    public readonly FileTypeInfo Target;

    public SourceEntry(string uLabel, FileTypeInfo uTarget)
    {
        Label = uLabel;
        Target = uTarget;
    }
}
