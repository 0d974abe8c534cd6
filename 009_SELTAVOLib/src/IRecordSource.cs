/// <summary>
/// Adds a typed ICursor&lt;T0&gt; enumerator on top of the untyped cursor.
/// </summary>
internal interface IRecordSource<T0> : IRecordCollection
{
	ICursor<T0> GetEnumerator();
}
