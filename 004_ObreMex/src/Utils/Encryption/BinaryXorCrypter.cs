/*
 * XORs each input byte with the password bytes, repeating the password as needed. Applying the
 * operation twice with the same password restores the input, which is why Encrypt and Decrypt
 * share one routine.
 */
using ObreMex.Utils.Storage;

namespace ObreMex.Utils.Encryption
{
	public class BinaryXorCrypter
	{
		static byte[] encryptDecrypt(byte[] input, string password)
		{
			byte[] pwdBytes = BinaryStringConverter.GetBytes(password);
			byte[] output = new byte[input.Length];
			for (int i = 0; i < input.Length; i++)
			{
				// Example: with a 4-byte password, input byte 5 is combined with password byte 1
				// (5 % 4).
				output[i] = (byte)(input[i] ^ pwdBytes[i % pwdBytes.Length]);
			}
			return output;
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
