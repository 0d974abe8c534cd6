/// <summary>
/// Single Start method that ICursor inherits alongside IValueCursor.
/// </summary>
internal interface IStartable
{
	void Start();
}
