/*
 * Declares contracts for block-based byte processing, with no implementations shown here. There is
 * a value source exposing a count, key and total, and a cipher that is initialised for a direction
 * and a BlockMode and then transforms one block at a time. There is also a byte sink, a disposable
 * byte buffer that can be cloned and compacted, and a mixer that takes a RandomNumberGenerator.
 * ICryptoEngine combines padding, IV access, per-block and final-block encryption and decryption,
 * and a state reset.
 */
using System;
using System.Security.Cryptography;

internal interface IValueSource
{
   int GetCount();
   byte[] GetKey();
   long GetTotal();
}

internal interface ICipher
{
   string GetName();
   void Init(bool forEncryption, BlockMode mode);
   int GetBlockSize();
   bool IsReusable();
   int TransformBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
   void Reset();
}

internal interface IByteSink
{
   void Flush();
   string GetDescription();
   int WriteBytes(byte[] buffer, int count);
   int WriteBlock(byte[] buffer);
}

/// <summary>
/// IByteBuffer extends IDisposable, so whoever creates or clones one is expected to dispose it.
/// </summary>
internal interface IByteBuffer : IDisposable
{
   int GetLength();
   void TryReadByte(int index, out byte value);
   void ReadByteRef(int index, ref byte value);
   void Compact();
   IByteBuffer Clone();
}

internal interface IRandomMixer
{
   int GetBlockCount();
   int GetOffset();
   int Encrypt(byte[] input, int inputOffset, int length, byte[] output, int outputOffset, RandomNumberGenerator random);
}

internal interface ICryptoEngine
{
   string GetAlgorithmName();
   void Init(bool forEncryption, BlockMode mode);
   int GetBlockSize();
   int GetPaddedSize(int length);
   int GetBlockOffset(int length);
   byte[] Process(byte[] input);
   byte[] DecryptBlock(byte[] input, int offset, int length);
   int EncryptInto(byte[] input, byte[] output, int outputOffset);
   int DecryptInto(byte[] input, int inputOffset, int length, byte[] output, int outputOffset);
   byte[] GetIv();
   byte[] Pad(byte[] input);
   byte[] Unpad(byte[] input, int offset, int length);
   int GetBlockLength(byte[] output, int outputOffset);
   int EncryptFinal(byte[] input, byte[] output, int outputOffset);
   int DecryptFinal(byte[] input, int inputOffset, int length, byte[] output, int outputOffset);
   void ResetState();
}
