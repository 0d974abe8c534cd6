/*
 * Disposable byte buffer addressed by int position, with length, reset and clone operations.
 */
using System;

internal interface ISeekableBuffer : IDisposable
{
	int GetLength();

	void ReadAt(int position, out byte value);

	void WriteAt(int position, ref byte value);

	void Reset();

	ISeekableBuffer Clone();
}
