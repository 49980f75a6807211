/*
 * Converts an object graph to bytes and back using BinaryFormatter over an in-memory stream. Every
 * type in the graph must be marked serializable, as BinaryTextureInfo and TextureSize are.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ObreMex.Utils.Storage
{
    public static class BinarySerializer
    {
        public static byte[] Serialize<T>(T objectToSerialize)
        {
            byte[] serializedObject;
            MemoryStream memoryStream = new MemoryStream();

            BinaryFormatter binaryFormatter = new BinaryFormatter();
            binaryFormatter.Serialize(memoryStream, objectToSerialize);
            serializedObject = memoryStream.ToArray();

            memoryStream.Close();
            return serializedObject;
        }

        public static T Deserialize<T>(byte[] serializedObject)
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            MemoryStream memoryStream = new MemoryStream(serializedObject);

            object deserializedObject = binaryFormatter.Deserialize(memoryStream);

            memoryStream.Close();
            // The cast throws InvalidCastException when the stored object is not a T.
            return (T) deserializedObject;
        }
    }
}
