using System;

internal sealed class TaggedValue : FileTypeInfo
{
    public static TaggedValue Default;

    public static TaggedValue Alternate;

    /// <summary>
    /// Kind is always 0; instances come only from the static fields and Parse.
    /// </summary>
    private TaggedValue()
    {
        Kind = 0;
    }

    static TaggedValue()
    {
        Default = new TaggedValue
        {
            Text = string.Empty
        };
        Alternate = new TaggedValue
        {
            Code = 1,
            Text = string.Empty
        };
    }

    /// <summary>
    /// Code 1 with Text "abc" gives "1~abc". Text containing '~' does not survive Parse.
    /// </summary>
    public override string ToString()
    {
        return $"{Code}~{Text}";
    }

    public static TaggedValue Parse(string serializedValue)
    {
        // Needs at least one '~'. "1~a~b" parses to Code 1 and Text "a".
        string[] array = serializedValue.Split('~');
        return new TaggedValue
        {
            Code = IntParser.Parse(array[0]),
            Text = array[1]
        };
    }
}
