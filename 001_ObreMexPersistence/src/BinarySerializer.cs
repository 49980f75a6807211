/*
 * Converts objects to byte arrays and back with BinaryFormatter, through in-memory streams.
 * Deserialize gives the formatter a StoredTypesBinder built from the requested type, then casts
 * the result to that type.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ObreMex.Persistence
{
    internal static class BinarySerializer
    {
        public static byte[] Serialize<T>(T objectToSerialize)
        {
            var serializationStream = new MemoryStream();
            new BinaryFormatter().Serialize(serializationStream, objectToSerialize);
            // ToArray returns only the bytes written, not the stream's spare buffer capacity.
            var serializedObject = serializationStream.ToArray();
            serializationStream.Close();
            return serializedObject;
        }

        public static T Deserialize<T>(byte[] serializedObject)
        {
            var deserializer = new BinaryFormatter {Binder = new StoredTypesBinder(typeof(T))};
            var inputStream = new MemoryStream(serializedObject);
            var deserializedObject = deserializer.Deserialize(inputStream);
            inputStream.Close();
            // Throws InvalidCastException if the stored object is not a T.
            return (T) deserializedObject;
        }
    }
}
