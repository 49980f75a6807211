/*
 * XORs each input byte with the bytes BinaryStringConverter returns for the password, and the key
 * repeats cyclically. Encrypt and Decrypt are therefore the same operation, and applying it twice
 * restores the data. Region runs it on whole region files.
 */
using System.Text;
using ObreMex.Utils.Storage;

namespace ObreMex.Persistence
{
    internal class BinaryXorCrypter
    {
        private static byte[] encryptDecrypt(byte[] input, string password)
        {
            var key = BinaryStringConverter.GetBytes(password);
            var result = new byte[input.Length];

            for (var i = 0; i < input.Length; i++)
                result[i] = (byte) (input[i] ^ key[i % key.Length]);

            return result;
        }

        public static byte[] Encrypt(byte[] input, string password)
        {
            return encryptDecrypt(input, password);
        }

        public static byte[] Decrypt(byte[] data, string password)
        {
            return encryptDecrypt(data, password);
        }
    }
}
