/// <summary>
/// Contains a non-cryptographic hash function.
/// </summary>
internal sealed class Fnv1aHash
{
    /// <summary>
    /// Implements the 32-bit Fowler-Noll-Vo (FNV-1a) hash function.
    /// </summary>
    internal static uint ComputeHash(string str)
    {
        const uint FNV_PRIME = 16777619u;
        const uint FNV_BASIS = 2166136261u;

        // A null string hashes to 0, while an empty string hashes to the basis value.
        uint hval = 0;

        if (str != null)
        {
            hval = FNV_BASIS;
            for (var i = 0; i < str.Length; ++i)
            {
                // Each UTF-16 char is XORed in whole rather than byte by byte, and the product
                // relies on uint wraparound.
                hval = (str[i] ^ hval) * FNV_PRIME;
            }
        }

        return hval;
    }
}
