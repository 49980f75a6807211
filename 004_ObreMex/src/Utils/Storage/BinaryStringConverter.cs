using System;

namespace ObreMex.Utils.Storage
{
    public static class BinaryStringConverter
    {
        /// <summary>
        /// The raw bytes of the string's chars, two a char.
        /// </summary>
        public static byte[] GetBytes(string str)
        {
            byte[] bytes = new byte[str.Length * sizeof(char)];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
    }
}
