/// <summary>
/// Named, resettable chunk source and sink: reads fill a buffer from an offset, and writes take a
/// whole buffer.
/// </summary>
internal interface IChunkStream
{
	void Reset();

	string GetName();

	int ReadChunk(byte[] buffer, int offset);

	int WriteChunk(byte[] buffer);
}
