/*
 * Computes MD5 digests. GetHashString UTF-8 encodes the text and writes each digest byte as two
 * lowercase hex digits (0x0a becomes "0a"). The resulting 32-character string is the name Region
 * gives encrypted region files.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ObreMex.Persistence
{
    internal static class Md5Checksum
    {
        public static byte[] GetHashBytes(byte[] bytesToEncrypt)
        {
            return new MD5CryptoServiceProvider().ComputeHash(bytesToEncrypt);
        }

        public static string GetHashString(string stringToEncrypt)
        {
            var result = GetHashBytes(new UTF8Encoding().GetBytes(stringToEncrypt));
            var stringResult = "";

            foreach (var t in result) stringResult += Convert.ToString(t, 16).PadLeft(2, '0');

            return stringResult.PadLeft(32, '0');
        }
    }
}
