/*
 * Contract for a slot that holds one key's value in both serialized and deserialized form, with
 * loaded and corrupted flags.
 */
using System;

namespace ObreMex.Persistence
{
    internal interface IValueContainer
    {
        Type GetValueType();
        void DeleteValue();
        bool IsDataLoaded();
        bool IsDataCorrupted();
        byte[] GetBinaryData();
        object GetDeserializedData();
        void FillFromSerialized(byte[] data);
        void FillFromDeserialized(object data);
    }
}
