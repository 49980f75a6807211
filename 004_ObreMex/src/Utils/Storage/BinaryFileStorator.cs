/*
 * Writes a byte array to a file and reads a whole file back into a byte array, closing the stream
 * in finally blocks.
 */
using System;
using System.IO;

namespace ObreMex.Utils.Storage
{
    public class BinaryFileStorator 
    {
        public static void ByteArrayToFile(string fileName, byte[] byteArray)
        {
            FileStream fileStream = null;
            try
            {
                // FileMode.Create truncates an existing file or creates a new one.
                fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                fileStream.Write(byteArray, 0, byteArray.Length);
                fileStream.Close();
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

        public static byte[] GetBytesFromFile(string fullFilePath)
        {
            FileStream fileStream = null;
            try
            {
                // File.OpenRead throws if the file is missing, and the finally block then sees a
                // null stream.
                fileStream = File.OpenRead(fullFilePath);
                byte[] bytes = new byte[fileStream.Length];
                // Convert.ToInt32 throws OverflowException for files longer than int.MaxValue
                // bytes.
                fileStream.Read(bytes, 0, Convert.ToInt32(fileStream.Length));
                return bytes;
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
