/*
 * Computes a 32-bit FNV-1a string hash, xoring each UTF-16 character into the hash before
 * multiplying.
 */
namespace b
{
    // FNV1A hash algorithm
    sealed class Fnv1a
    {
        internal static uint ComputeHash(string text)
        {
            // Null text returns 0; empty text returns the starting value 2166136261.
            uint hash = 0;
            if (text != null)
            {
                hash = (uint)2166136261;
                for (int index = 0; index < text.Length; index++)
                {
                    // Unchecked lets the multiply wrap modulo 2^32 instead of throwing.
                    hash = unchecked((text[index] ^ hash) * 16777619);
                }
            }
            return hash;
        }
    }

}
