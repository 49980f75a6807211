/*
 * Typed slot for one key's value. It keeps both the deserialized object and its serialized bytes,
 * so Region can return the object and write the bytes without converting again. Values arrive
 * either from the caller through FillFromDeserialized or from the region file through
 * FillFromSerialized.
 */
using System;

namespace ObreMex.Persistence
{
    internal class ValueContainer<T> : IValueContainer
    {
        private byte[] binaryData;

        private T deserializedData;
        private readonly Type valueType;
        private bool isDataLoaded;
        private bool isDataCorrupted;

        public ValueContainer()
        {
            valueType = typeof(T);
            isDataLoaded = false;
        }

        public Type GetValueType()
        {
            return valueType;
        }

        public void DeleteValue()
        {
            isDataLoaded = false;
        }

        public bool IsDataLoaded()
        {
            return isDataLoaded;
        }

        public bool IsDataCorrupted()
        {
            return isDataCorrupted;
        }

        public byte[] GetBinaryData()
        {
            return binaryData;
        }

        public object GetDeserializedData()
        {
            return deserializedData;
        }

        public void FillFromSerialized(byte[] data)
        {
            binaryData = data;
            isDataLoaded = true;
            // The corrupted flag is set before deserializing and cleared after. If Deserialize
            // throws, the container stays loaded but corrupted, and Region.GetValue then refuses
            // it.
            isDataCorrupted = true;
            deserializedData = BinarySerializer.Deserialize<T>(data);
            isDataCorrupted = false;
        }

        public void FillFromDeserialized(object data)
        {
            binaryData = BinarySerializer.Serialize((T)data);
            deserializedData = (T) data;
            isDataLoaded = true;
            isDataCorrupted = false;
        }
    }
}
