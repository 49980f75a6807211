/*
 * XORs each UTF-16 char of the text with the key's chars, cycling the key, so Encrypt and Decrypt
 * are identical and applying either twice restores the string. For example, 'A' (0x41) with key
 * 'a' (0x61) gives 0x20.
 */
namespace ObreMex.Persistence
{
    internal class StringXorCrypter
    {
        private static string encryptDecrypt(string input, string password)
        {
            var key = password.ToCharArray();
            var result = new char[input.Length];

            for (var i = 0; i < input.Length; i++)
                result[i] = (char) (input[i] ^ key[i % key.Length]);

            return new string(result);
        }

        public static string Encrypt(string data, string key)
        {
            return encryptDecrypt(data, key);
        }

        public static string Decrypt(string data, string key)
        {
            return encryptDecrypt(data, key);
        }
    }
}
