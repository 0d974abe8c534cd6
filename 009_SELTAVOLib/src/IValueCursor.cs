/// <summary>
/// Untyped cursor that reports HasValue, returns GetValue as object, and moves on with Advance.
/// </summary>
internal interface IValueCursor
{
	bool HasValue();

	object GetValue();

	void Advance();
}
