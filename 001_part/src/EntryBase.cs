/// <summary>
/// Shared Kind, Number and Suffix fields with an abstract Describe text form.
/// </summary>
abstract class EntryBase
{
    public int Kind, Number;
    public string Suffix;
    public abstract string Describe();
}
