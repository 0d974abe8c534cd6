/// <summary>
/// Iterator interfaces. ITypedIterator hides the object Current with a typed one and adds Refresh.
/// </summary>
internal interface IEnumerableProvider
{
   IIterator GetIterator();
}

internal interface ITypedIterator<T> : IIterator, IUpdatable
{
   new T Current();
}

internal interface ITypedEnumerable<T> : IEnumerableProvider
{
   ITypedIterator<T> GetEnumerator();
}

internal interface IUpdatable
{
   void Refresh();
}

internal interface IIterator
{
   bool MoveNext();
   object Current();
   void Reset();
}
