/// <summary>
/// Eleven column label texts, resolved once through Strings.Get when the class is first used; their
/// order here fixes each label's index.
/// </summary>
internal static class ColumnLabels
{
    public static readonly string[] LabelTexts = new string[11]
    {
        Strings.Get(1739841204), Strings.Get(1739834737), Strings.Get(1739834701), Strings.Get(1739834704), Strings.Get(1739841278), Strings.Get(1739834715), Strings.Get(1739834536), Strings.Get(1739834503), Strings.Get(1739834512), Strings.Get(1739834604),
        Strings.Get(1739841186)
    };
}
