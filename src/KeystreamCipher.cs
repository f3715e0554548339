/// <summary>
/// Scrambles data in place by XORing each byte with key[1], the previous input byte plus 3, and a
/// linear congruential keystream seeded from key bytes and the data length.
/// </summary>
internal static class KeystreamCipher
{
    public static byte[] XorWithKeystream(byte[] key, byte[] data)
    {
        // key must hold at least three bytes; indices 0 to 2 are read.
        byte keyByte = key[1];
        int length = data.Length;
        byte previous = (byte)(length + 11 ^ keyByte + 7);
        uint state = (key[0] | (uint)key[2] << 8) + ((uint)previous << 3);
        ushort stream = 0;
        for (int index = 0; index < length; index++)
        {
            // One generator step yields two keystream bytes, low byte first.
            if ((index & 1) == 0)
            {
                state = state * 214013u + 2531011u;
                stream = (ushort)(state >> 16);
            }
            byte streamByte = (byte)stream;
            stream >>= 8;
            byte current = data[index];
            data[index] = (byte)(current ^ keyByte ^ previous + 3 ^ streamByte);
            previous = current;
        }
        return data;
    }
}
