sealed class NameValuePair
{
    public readonly string Name;
    public readonly string Value;

    public NameValuePair(string name, string value)
    {
        Name = name;
        Value = value;
    }
}
