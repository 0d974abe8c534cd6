/// <summary>
/// Round-trips a key and value through a tilde-joined string. Serialize writes Key~Value, and
/// Deserialize splits on '~', parsing the first part as the integer key and taking the second as
/// the value, so anything after a second tilde is dropped.
/// </summary>
internal sealed class TaggedItem : KeyedValueBase
{                                     
    public TaggedItem() : base()
    {
        this.Kind = 7;
    }
        
    public override string Serialize()
    {
        return string.Format("{0}~{1}", this.Key, this.Value);
    }
    
    public static TaggedItem Deserialize(string pass)
    {
        var values = pass.Split('~');
            
        var value = new TaggedItem();
        value.Key = NumberParser2.ParseInt(values[0]);
        value.Value = values[1];
            
        return value;
    }
}
