/// <summary>
/// Abstract item base; SqliteRecordFinder casts items whose Kind is 5 to CodeEntry.
/// </summary>
internal abstract class ItemBase
{
	public int Kind;
	public int Position;
	public string Location;
	public abstract string Describe();
}
