// ReSharper disable LocalizableElement, InconsistentNaming


internal sealed class SearchKey : BaseCode
{
    private SearchKey()
    {
        // Every instance, including both shared ones below, gets Kind 0.
        Kind = 0;
    }

    public static SearchKey Blank = new SearchKey
    {
        Text = string.Empty
    };

    public static SearchKey First = new SearchKey
    {
        Code = 1,
        Text = string.Empty
    };

    public override string ToString() => string.Format(StringTable.Get(221391452), Code, Text);

    /// <summary>
    /// For example, "5~abc" gives Code 5 and Text "abc". Text after a second '~' is dropped. Input
    /// with no '~' throws at index 1.
    /// </summary>
    public static SearchKey Parse(string __) => new SearchKey
    {
        Code = NumberParser2.ParseInt(__.Split('~')[0]),
        Text = __.Split('~')[1]
    };
}
