/*
 * A KeyedValueBase subtype with kind 9 that writes its key and description as text and reads them
 * back. FromText expects key~description, and Parse only forwards to it.
 */
using System;




sealed class TaggedValue : KeyedValueBase
{
    public TaggedValue()
    {
        kind = 9;
    }

    public override String ToText()
    {
        return String.Format(StringTable.bzw(1064369802), key, description);
    }

    public static TaggedValue Parse(String text) => FromText(text);

    public static TaggedValue FromText(String text)
    {
        String[] parts = text.Split(new Char[] { '~' });

        return new TaggedValue()
        {
            key = NumberParser2.ParseInt(parts[0]),
            description = parts[1]
        };
    }
}
