/*
 * Holds one named region: a set of typed keys, each backed by a ValueContainer, all persisted
 * together as one file under Unity's persistent data path. Keys are created in memory first.
 * InitializeData then reads the file into a key-to-bytes dictionary and fills only the containers
 * of keys already created. Saving reverses this: loaded containers' bytes are gathered, serialized
 * as a whole, optionally XOR-encrypted, and written over the file. IO and format failures become
 * StoringModelErrorException with the region name; a single value failing while loading is
 * reported through DeepSaver.ErrorManager and does not stop the load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ObreMex.Persistence
{
    internal class Region : IRegion
    {
        private string regionName;

        /// <summary>
        /// The path is fixed at construction. It uses the plain region name for normal regions and
        /// the MD5 hex of the name for encrypted ones.
        /// </summary>
        private readonly string savingPath;
        /// <summary>
        /// Stays false until InitializeData runs and becomes false again after DeleteRegionValues.
        /// DeepSaver checks it to load the file lazily before the first read or write.
        /// </summary>
        private bool isLoaded;

        private readonly bool isCryptoActive;
        private readonly string cryptPassword;

        private readonly bool autoSave;

        /// <summary>
        /// A key exists here as soon as CreateKey adds it, even before any value is loaded.
        /// </summary>
        private Dictionary<string, IValueContainer> regionKeys;

        /// <summary>
        ///     Crea una nuova istanza di <see cref="Region" /> normale
        /// </summary>
        /// <param name="regionName">Nome univoco per identificare la region</param>
        /// <param name="autoSaveOnDisk">
        ///     Indica se automaticamente la region deve salvarsi su disco dopo ogni
        ///     modifica
        /// </param>
        public Region(string regionName, bool autoSaveOnDisk)
        {
            SetUp(regionName);
            autoSave = autoSaveOnDisk;
            savingPath = Application.persistentDataPath + "/" + regionName;
        }

        /// <summary>
        ///     Crea una nuova istanza di <see cref="Region" /> criptata con password <see cref="cryptPassword" />
        /// </summary>
        /// <param name="regionName">Nome univoco per identificare la region</param>
        /// <param name="cryptPassword">Password di criptazione della region, usata sia in lettura che scrittura</param>
        /// <param name="autoSaveOnDisk">
        ///     Indica se automaticamente la region deve salvarsi su disco dopo ogni
        ///     modifica
        /// </param>
        public Region(string regionName, string cryptPassword, bool autoSaveOnDisk)
        {
            SetUp(regionName);

            // The flag and password are fixed here, so every later read decrypts and every write
            // encrypts with this same password.
            isCryptoActive = true;
            this.cryptPassword = cryptPassword;
            autoSave = autoSaveOnDisk;

            //Cripta anche il nome del file nel disco
            savingPath = Application.persistentDataPath + "/" + Md5Checksum.GetHashString(regionName);
        }


        private void SetUp(string regionName)
        {
            this.regionName = regionName;
            isLoaded = false;
            regionKeys = new Dictionary<string, IValueContainer>();
        }

        public void InitializeData()
        {
            // A missing file means the region was never saved. The region is still marked loaded,
            // with all containers empty.
            if (File.Exists(savingPath))
            {
                var regionBytes = GetRegionBytesFromFile();
                var deserializedRegion = DeserializeRegion(regionBytes);
                DeserializeAllData(deserializedRegion);
            }

            isLoaded = true;
        }

        public void SaveValue(string key, object value)
        {
            // The value is serialized into the container immediately. With autoSave on, the whole
            // region is rewritten to disk, not just this key.
            regionKeys[key].FillFromDeserialized(value);
            if (autoSave)
                SaveRegionOnDisk();
        }

        public void DeleteRegionValues()
        {
            try
            {
                // The file is removed first, so if deletion throws, the in-memory values stay
                // untouched.
                File.Delete(savingPath);
            }
            catch (UnauthorizedAccessException e)
            {
                throw new StoringModelErrorException(IDStoringModelError.InsufficientPermission, regionName, e.Message);
            }
            catch (IOException e)
            {
                throw new StoringModelErrorException(IDStoringModelError.OperationFailed, regionName, e.Message);
            }

            // Containers are only marked unloaded, so the keys stay registered. Because isLoaded
            // is false, the next access reruns InitializeData, which finds no file.
            foreach (var regionKey in regionKeys)
                regionKey.Value.DeleteValue();
            isLoaded = false;
        }

        public void DeleteValue(string key)
        {
            // Marking the key unloaded drops it from the saved dictionary. The region is rewritten
            // even when autoSave is off.
            regionKeys[key].DeleteValue();
            SaveRegionOnDisk();
        }

        public bool IsLoaded()
        {
            return isLoaded;
        }

        public bool ExistsKey(string key)
        {
            return regionKeys.ContainsKey(key);
        }

        public bool ExistsData(string key)
        {
            // Returns false for a key that was created but never filled.
            return ExistsKey(key) && regionKeys[key].IsDataLoaded();
        }

        public void CreateKey<T>(string key)
        {
            regionKeys.Add(key, new ValueContainer<T>());
        }

        public object GetValue(string key)
        {
            // A value whose stored bytes failed to deserialize is refused here rather than
            // returned as a default.
            if (regionKeys[key].IsDataCorrupted())
                throw new StoringModelErrorException(IDStoringModelError.ValueCorrupted, regionName, key, "");
            return regionKeys[key].GetDeserializedData();
        }

        public Type GetValueType(string key)
        {
            return regionKeys[key].GetValueType();
        }

        public void SaveRegionOnDisk()
        {
            var serialized = GetAllSerializedData();
            var regionBytes = SerializeEntireRegion(serialized);
            SaveRegionOnDisk(regionBytes);
        }

        private byte[] GetRegionBytesFromFile()
        {
            byte[] regionBytes;
            try
            {
                // Permission failures map to InsufficientPermission. Any other IO failure while
                // reading is reported as RegionCorrupted.
                regionBytes = BinaryFileStorator.GetBytesFromFile(savingPath);
            }
            catch (UnauthorizedAccessException e)
            {
                throw new StoringModelErrorException(IDStoringModelError.InsufficientPermission, regionName, e.Message);
            }
            catch (IOException e)
            {
                throw new StoringModelErrorException(IDStoringModelError.RegionCorrupted, regionName, e.Message);
            }

            // Decryption works on the raw file bytes before deserialization. This mirrors the save
            // path, which encrypts after serializing.
            if (!isCryptoActive) return regionBytes;
            return BinaryXorCrypter.Decrypt(regionBytes, cryptPassword);
        }

        private void SaveRegionOnDisk(byte[] regionBytes)
        {
            if (isCryptoActive)
                regionBytes = BinaryXorCrypter.Encrypt(regionBytes, cryptPassword);
            try
            {
                BinaryFileStorator.ByteArrayToFile(savingPath, regionBytes);
            }
            catch (NotSupportedException e)
            {
                throw new StoringModelErrorException(IDStoringModelError.InsufficientPermission, regionName, e.Message);
            }
            catch (IOException e)
            {
                throw new StoringModelErrorException(IDStoringModelError.OperationFailed, regionName, e.Message);
            }
        }

        private Dictionary<string, byte[]> DeserializeRegion(byte[] regionBytes)
        {
            try
            {
                return BinarySerializer.Deserialize<Dictionary<string, byte[]>>(regionBytes);
            }
            catch (Exception e)
            {
                throw new StoringModelErrorException(IDStoringModelError.RegionCorrupted, regionName, e.Message);
            }
        }

        private void DeserializeAllData(Dictionary<string, byte[]> deserializedRegion)
        {
            // Entries with no created key are skipped. A value that fails to deserialize raises
            // the ValueCorrupted event and leaves its container flagged corrupted, and the loop
            // continues with the rest.
            foreach (var regionData in deserializedRegion)
                if (regionKeys.ContainsKey(regionData.Key))
                    try
                    {
                        regionKeys[regionData.Key].FillFromSerialized(regionData.Value);
                    }
                    catch (Exception e)
                    {
                        DeepSaver.ErrorManager(new StoringModelErrorException(IDStoringModelError.ValueCorrupted,
                            regionName,
                            regionData.Key, e.Message));
                    }
                else
                    regionKeys.Remove(regionData.Key);
        }

        /// <summary>
        /// Keys that were never filled or were deleted with DeleteValue are left out, so after a
        /// reload they read as missing.
        /// </summary>
        private Dictionary<string, byte[]> GetAllSerializedData()
        {
            var savingData = new Dictionary<string, byte[]>();
            //Seleziona tutte le Key la cui informazione è stata caricata
            foreach (var keyValue in regionKeys)
                if (keyValue.Value.IsDataLoaded())
                    savingData.Add(keyValue.Key, keyValue.Value.GetBinaryData());
            return savingData;
        }

        private byte[] SerializeEntireRegion(Dictionary<string, byte[]> regionData)
        {
            return BinarySerializer.Serialize(regionData);
        }
    }
}
