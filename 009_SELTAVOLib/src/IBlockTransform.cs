/*
 * Block transform contract with separate input and output block sizes, where each transform draws
 * from a supplied RandomNumberGenerator.
 */
using System.Security.Cryptography;

internal interface IBlockTransform
{
	int GetInputBlockSize();

	int GetOutputBlockSize();

	int TransformWithRandom(byte[] input, int inputOffset, int length, byte[] output, int outputOffset, RandomNumberGenerator random);
}
