/*
 * XORs each character code with the key's characters, repeating the key. The same key applied
 * twice restores the text. A non-empty input needs a non-empty key, or the modulo divides by zero.
 */
namespace ObreMex.Utils.Encryption
{
	public class StringXorCrypter
	{
		static string encryptDecrypt(string input, string password)
		{
			char[] pwdArray = password.ToCharArray();
			char[] output = new char[input.Length];
			for (int i = 0; i < input.Length; i++)
			{
				// Example: with a 3-character key, input character 5 is combined with key
				// character 2 (5 % 3).
				output[i] = (char)(input[i] ^ pwdArray[i % pwdArray.Length]);
			}
			return new string(output);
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
