/*
 * Contract that Region implements: it loads and saves a named region's file, and it creates,
 * checks, reads, types and deletes the values held under its keys.
 */
using System;

namespace ObreMex.Persistence
{
    internal interface IRegion
    {
        void InitializeData();
        void SaveValue(string key, object value);
        void SaveRegionOnDisk();
        void DeleteRegionValues();
        void DeleteValue(string key);

        bool IsLoaded();
        bool ExistsKey(string key);
        bool ExistsData(string key);

        void CreateKey<T>(string key);
        object GetValue(string key);
        Type GetValueType(string key);
    }
}
