/// <summary>
/// Exposes a byte array along with an int count and a long offset.
/// </summary>
internal interface IDataSource
{
	int GetCount();

	byte[] GetData();

	long GetOffset();
}
