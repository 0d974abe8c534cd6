/// <summary>
/// Provides an untyped IValueCursor through its single GetCursor method.
/// </summary>
internal interface IRecordCollection
{
	IValueCursor GetCursor();
}
