/*
 * Copies a whole file into a byte array or writes a byte array to a file. Region calls these
 * methods to store and reload each region's serialized bytes. Each stream is held in a local
 * variable declared before the try, so the finally block can close and dispose it even when
 * opening or reading throws.
 */
using System;
using System.IO;

namespace ObreMex.Persistence
{
    internal class BinaryFileStorator
    {
        public static void ByteArrayToFile(string fileName, byte[] byteArray)
        {
            FileStream fs = null;

            try
            {
                // FileMode.Create truncates any existing file, so every save replaces the whole
                // previous content.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                fs.Write(byteArray, 0, byteArray.Length);
                fs.Close();
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }

        public static byte[] GetBytesFromFile(string fullFilePath)
        {
            FileStream fileStream = null;

            try
            {
                fileStream = File.OpenRead(fullFilePath);
                var bytesArray = new byte[fileStream.Length];
                fileStream.Read(bytesArray, 0, Convert.ToInt32(fileStream.Length));
                return bytesArray;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }
        }
    }
}
