/*
 * MD5 digest of raw bytes, or of a string's UTF-8 bytes returned as lowercase hexadecimal text.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace ObreMex.Utils.Encryption
{
	public static class Md5Checksum
	{
		public static byte[] GetHashBytes(byte[] bytesToEncrypt)
		{
			MD5 md5Hasher = new MD5CryptoServiceProvider();
			return md5Hasher.ComputeHash(bytesToEncrypt);
		}

		public static string GetHashString(string stringToEncrypt)
		{
			byte[] bytes = GetHashBytes(new UTF8Encoding().GetBytes(stringToEncrypt));
			string hashString = "";

			for (var i = 0; i < bytes.Length; i++)
			{
				// Each byte becomes two hex digits, for example 10 becomes "0a". The 16 digest
				// bytes therefore give 32 characters.
				hashString += Convert.ToString(bytes[i], 16).PadLeft(2, '0');
			}

			return hashString.PadLeft(32, '0');
		}
	}
}
