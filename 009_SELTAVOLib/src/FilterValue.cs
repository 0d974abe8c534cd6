/// <summary>
/// Entry of kind 7 with an Id and a Suffix; Parse splits on '~', reading Id from the digits of the
/// first part, taking the second part as Suffix and ignoring any further parts.
/// </summary>
internal sealed class FilterValue : EntryBase
{
    public FilterValue()
    {
        Kind = 7;
    }

    public override string Serialize()
    {
        return string.Format(Strings.Get(1739836470), Id, Suffix);
    }

    public static FilterValue Parse(string val)
    {
        string[] array = val.Split(new char[1] { '~' });
        FilterValue obj = new FilterValue();
        obj.Id = NumberParser.ParseDigits(array[0]);
        obj.Suffix = array[1];
        return obj;
    }
}
