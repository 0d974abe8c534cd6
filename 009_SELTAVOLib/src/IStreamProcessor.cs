/// <summary>
/// Block processor initialized for one direction that reports its block length and whether it can
/// process partial blocks.
/// </summary>
internal interface IStreamProcessor
{
	string GetAlgorithmName();

	void Initialize(bool forEncryption, CryptoOptions options);

	int GetBlockLength();

	bool CanProcessPartialBlock();

	int ProcessBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);

	void Reset();
}
