/// <summary>
/// Cipher contract that is configured for one direction with CryptoOptions, then used in
/// whole-array, range, into-buffer or block form for encryption and decryption. Size helpers let
/// callers allocate outputs first, GetMac and ComputeMac expose a tag, and ClearState clears
/// internal state.
/// </summary>
internal interface ICipher
{
	string GetAlgorithmName();

	void Configure(bool forEncryption, CryptoOptions options);

	int GetKeySize();

	int GetEncryptedSize(int length);

	int GetDecryptedSize(int length);

	byte[] Encrypt(byte[] input);

	byte[] EncryptRange(byte[] input, int offset, int length);

	int EncryptInto(byte[] input, byte[] output, int outputOffset);

	int EncryptBlock(byte[] input, int inputOffset, int length, byte[] output, int outputOffset);

	byte[] GetMac();

	byte[] Decrypt(byte[] input);

	byte[] DecryptRange(byte[] input, int offset, int length);

	int ComputeMac(byte[] output, int offset);

	int DecryptInto(byte[] input, byte[] output, int outputOffset);

	int DecryptBlock(byte[] input, int inputOffset, int length, byte[] output, int outputOffset);

	void ClearState();
}
