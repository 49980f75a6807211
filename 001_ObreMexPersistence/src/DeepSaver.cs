using System;
using System.Collections.Generic;

namespace ObreMex.Persistence
{
    /// <summary>
    /// Static entry point over regions held in memory. Region and key names are lowercased, so
    /// "Scores" and "scores" are the same. Misuse (unknown region or key, wrong type, bad name)
    /// throws InvalidStoringModelSettingsException. Storage failures instead give false and raise
    /// one of the events.
    /// </summary>
    public class DeepSaver
    {
        /// <summary>
        /// Applied after lowercasing: a 50-character name is accepted and a 51-character name
        /// throws.
        /// </summary>
        private const int MAX_NAME_LENGHT = 50;

        /// <summary>Region used by the calls that name no region.</summary>
        private const string DEFAULT_REGION = "defaultregion";

        /// <summary>
        /// One lock for all regions, so save, load and delete calls on different regions still run
        /// one at a time.
        /// </summary>
        private static readonly object LockObject = new object();

        /// <summary>
        /// The empty handlers keep these events from being null. Subscribers cannot remove the
        /// anonymous lambda, so ErrorManager raises them without a null check.
        /// </summary>
        public static event Action<RegionCorruptedErrorEventArgs> RegionCorrupted = g => { };
        public static event Action<ValueCorruptedErrorEventArgs> ValueCorrupted = g => { };
        public static event Action<InsufficientPermissionErrorEventArg> InsufficientPermission = g => { };
        public static event Action<OperationFailedErrorEventArgs> OperationFailed = g => { };

        /// <summary>
        /// Keyed by lowercased region name. Entries are never removed; DeleteRegionValues only
        /// clears a region's data.
        /// </summary>
        private static readonly Dictionary<string, Region> StoringCache = new Dictionary<string, Region>();

        /// <summary>
        ///     Crea una nuova region, da usare prima di andare ad aggiungere e lavorare dati.
        ///     SOLO DOPO aver creato una region sarà possibile aggiungere senza eccezioni delle chiavi
        /// </summary>
        /// <param name="region">Nome univoco della region, il nome NON sarà case sensitive </param>
        /// <param name="autoSaveOnDisk">Indica se ogni dato aggiunto debba salvare ogni volta la region su disco</param>
        /// <exception cref="InvalidStoringModelSettingsException">Il nome ha dei problemi o la region è già stata creata</exception>
        public static void CreateRegion(string region, bool autoSaveOnDisk = true)
        {
            // CreateRegionChecks lowercases through ref, so the dictionary key and the file name
            // both use the lowercased name. No file is read here; loading happens on the first
            // Save or Load.
            CreateRegionChecks(ref region);
            StoringCache.Add(region, new Region(region, autoSaveOnDisk));
        }

        /// <summary>
        /// The file is XOR-encrypted with cryptPassword and named after the MD5 of the region name.
        /// The password is not checked here; a wrong one only shows when the file is read and
        /// cannot be decoded.
        /// </summary>
        public static void CreateCryptedRegion(string region, string cryptPassword, bool autoSaveOnDisk = true)
        {
            CreateRegionChecks(ref region);
            StoringCache.Add(region, new Region(region, cryptPassword, autoSaveOnDisk));
        }

        /// <summary>
        ///     Aggiungi una chiave a dello spazio di memoria, <see cref="CreateRegion" /> deve prima essere stato usato
        /// </summary>
        /// <param name="key">Nome della chiave, il nome NON sarà case sensitive</param>
        /// <param name="region">Nome della region, se non presente eccezione </param>
        /// <typeparam name="T">Tipo di valore da salvare su chiave, classi astratte non ammesse</typeparam>
        /// <exception cref="InvalidStoringModelSettingsException">Nome non valido, chiave già presente o region inesistente</exception>
        public static void AddKey<T>(string key, string region)
        {
            // Only the key goes through CheckName. The region name was checked at creation, and an
            // unknown name fails the lookup below.
            region = region.ToLower();
            key = key.ToLower();
            CheckName(key);
            if (!StoringCache.ContainsKey(region))
                throw new InvalidStoringModelSettingsException($"La region '{region}' non è stata creata");
            var regionUsedToAdd = StoringCache[region];
            if (regionUsedToAdd.ExistsKey(key))
                throw new InvalidStoringModelSettingsException($"Key '{key}' già aggiunta alla region '{region}'");
            // Add every key before the first Save or Load on the region. File entries for keys not
            // yet added are skipped when loading, and the next write leaves them out.
            regionUsedToAdd.CreateKey<T>(key);
        }

        /// <summary>
        ///     Salva una chiave in una region. Se <see cref="Region" /> autosalva su disco fa anche quello.
        ///     La region deve essere aperta quando è possibile.
        ///     La chiave deve essere di tipo <see cref="T" /> e deve essere stata precedentemente aggiunta con <see cref="AddKey{T}" />
        /// </summary>
        /// <param name="valueToSave">Valore da salvare su disco, deve essere di tipo T</param>
        /// <param name="key">Chiave del valore</param>
        /// <param name="region">Region della chiave</param>
        /// <typeparam name="T">Tipo da salvare in memoria, non classi astratte</typeparam>
        /// <returns>Se l'operazione riesce e i dati sono salvati su disco, false in caso di fallimento</returns>
        /// <exception cref="InvalidStoringModelSettingsException">Se la chiave o la region non sono valide o se il tipo è errato</exception>
        public static bool Save<T>(object valueToSave, string key, string region)
        {
            lock (LockObject)
            {
                key = key.ToLower();
                region = region.ToLower();
                // These checks run before the region is loaded, so misuse throws without touching
                // the disk.
                CheckSavingType(key, region, typeof(T));
                // The runtime type must equal T exactly. A null value fails at GetType with
                // NullReferenceException, so null cannot be stored.
                CheckSavingData<T>(valueToSave);
                var success = true;
                var regionToUse = StoringCache[region];
                try
                {
                    // The other keys' stored values must be in memory before writing, because only
                    // loaded values are written back. If loading throws, isLoaded stays false and
                    // the next call reads the file again.
                    if (!regionToUse.IsLoaded())
                        regionToUse.InitializeData();
                    regionToUse.SaveValue(key, valueToSave);
                }
                catch (StoringModelErrorException e)
                {
                    success = false;
                    // Only StoringModelErrorException becomes false plus an event. A value that
                    // fails to serialize propagates its own exception.
                    ErrorManager(e);
                }

                return success;
            }
        }


        /// <summary>
        /// Writes only the values currently in memory. Intended for regions created with
        /// autoSaveOnDisk false; load the region before calling it.
        /// </summary>
        public static bool SaveRegionOnDisk(string region)
        {
            lock (LockObject)
            {
                region = region.ToLower();
                CheckRegionExistence(region);
                var success = true;
                var regionToUse = StoringCache[region];
                try
                {
                    regionToUse.SaveRegionOnDisk();
                }
                catch (StoringModelErrorException e)
                {
                    success = false;
                    ErrorManager(e);
                }

                return success;
            }
        }

        /// <summary>
        /// Returns false and default(T) when the key has no value, either never saved or deleted. A
        /// value marked corrupted also returns false and raises ValueCorrupted.
        /// </summary>
        public static bool Load<T>(out T loadedData, string key, string region)
        {
            lock (LockObject)
            {
                key = key.ToLower();
                region = region.ToLower();
                CheckSavingType(key, region, typeof(T));
                var success = true;
                loadedData = default;
                var regionToUse = StoringCache[region];
                try
                {
                    if (!regionToUse.IsLoaded())
                        regionToUse.InitializeData();
                    if (regionToUse.ExistsData(key))
                        loadedData = (T) regionToUse.GetValue(key);
                    else
                        success = false;
                }
                catch (StoringModelErrorException e)
                {
                    success = false;
                    ErrorManager(e);
                }

                return success;
            }
        }

        /// <summary>
        /// These overloads use DEFAULT_REGION. That region still has to be created and given the
        /// key like any other, or the call throws.
        /// </summary>
        public static bool Save<T>(T valueToSave, string key) => Save<T>(valueToSave, key, DEFAULT_REGION);

        public static bool Load<T>(out T loadedData, string key) => Load(out loadedData, key, DEFAULT_REGION);


        /// <summary>
        /// Removes the file and empties every value. Regions and keys stay registered, and the next
        /// Save or Load starts from no file.
        /// </summary>
        public static bool DeleteRegionValues(string region)
        {
            lock (LockObject)
            {
                region = region.ToLower();
                CheckRegionExistence(region);
                var success = true;
                try
                {
                    StoringCache[region].DeleteRegionValues();
                }
                catch (StoringModelErrorException e)
                {
                    success = false;
                    ErrorManager(e);
                }

                return success;
            }
        }

        /// <summary>
        /// Unlike Save, the file is rewritten whatever autoSaveOnDisk was set to.
        /// </summary>
        public static bool DeleteValue(string key, string region)
        {
            lock (LockObject)
            {
                region = region.ToLower();
                key = key.ToLower();
                CheckRegionExistence(region);
                CheckKeyExistence(key, region);
                var success = true;
                try
                {
                    StoringCache[region].DeleteValue(key);
                }
                catch (StoringModelErrorException e)
                {
                    success = false;
                    ErrorManager(e);
                }

                return success;
            }
        }

        /// <summary>
        /// ref lets the caller keep using the lowercased name.
        /// </summary>
        private static void CreateRegionChecks(ref string region)
        {
            region = region.ToLower();
            CheckName(region);
            if (StoringCache.ContainsKey(region))
                throw new InvalidStoringModelSettingsException("Region già aggiunta");
        }

        private static void CheckName(string name)
        {
            if (name.Length > MAX_NAME_LENGHT)
                throw new InvalidStoringModelSettingsException(
                    "I nomi delle region e delle chiavi devono essere stringhe alfanumeriche di lunghezza inferiore a " +
                    MAX_NAME_LENGHT +
                    " caratteri. \n" +
                    "Gli unici caratteri speciali consentiti sono _ e .");

            // char.IsLetterOrDigit accepts any Unicode letter or digit, not only ASCII.
            foreach (var t in name)
                if (!char.IsLetterOrDigit(t) && t != '_' && t != '.')
                    throw new InvalidStoringModelSettingsException(
                        "I nomi delle region e delle chiavi devono essere stringhe alfanumeriche di lunghezza inferiore a " +
                        MAX_NAME_LENGHT + " caratteri. \n" +
                        "Gli unici caratteri speciali consentiti sono _ e .");
        }

        /// <summary>
        ///     Controlla se è possibile salvare per una data key in una data region un certo tipo
        ///     Se key o region non esistono lanciato eccezione
        /// </summary>
        /// <param name="key">Chiave</param>
        /// <param name="region">Region</param>
        /// <param name="keyValueType">Tipo da confrontare</param>
        /// <exception cref="InvalidStoringModelSettingsException">Se key o region non sono valide inesistenti</exception>
        private static void CheckSavingType(string key, string region, Type keyValueType)
        {
            CheckRegionExistence(region);
            CheckKeyExistence(key, region);
            // Exact type comparison: a derived type or an interface does not match the type given
            // to AddKey.
            if (StoringCache[region].GetValueType(key) != keyValueType)
                throw new InvalidStoringModelSettingsException("Nella region '" + region + "' con chiave '" +
                                                               key + "' è possibile salvare solo dati di tipo '" +
                                                               StoringCache[region].GetValueType(key).Name + "'. \n"
                                                               + " Il tipo passato '" + keyValueType.Name +
                                                               "' non è valido.");
        }

        private static void CheckRegionExistence(string region)
        {
            if (!StoringCache.ContainsKey(region))
                throw new InvalidStoringModelSettingsException("La region '" + region + "' non esiste");
        }

        private static void CheckKeyExistence(string key, string region)
        {
            if (!StoringCache[region].ExistsKey(key))
                throw new InvalidStoringModelSettingsException("La region '" + region + "' non contiene la chiave '" +
                                                               key + "'");
        }

        /// <summary>
        ///     Verifica se il tipo passato è lo stesso era il tipo specificato nei metodi
        /// </summary>
        /// <param name="savingData">Oggetto che si vuole salvare</param>
        /// <typeparam name="T">Tipo generico specificato nel metodo</typeparam>
        /// <exception cref="InvalidStoringModelSettingsException">Tipi non combacianti</exception>
        private static void CheckSavingData<T>(object savingData)
        {
            // Example: Save<object>(5, …) throws, because the boxed value's GetType is Int32, not
            // Object.
            if (typeof(T) != savingData.GetType())
                throw new InvalidStoringModelSettingsException(
                    $"Il tipo da salvare '{savingData.GetType().Name}' ed il parametro generico '{typeof(T).Name}' non corrispondono");
        }


        /// <summary>
        /// Raises the event that matches error.Error, synchronously on the calling thread. When
        /// called from the public methods this happens inside LockObject. Region also calls it
        /// while loading, to report one bad value without stopping the load.
        /// </summary>
        internal static void ErrorManager(StoringModelErrorException error)
        {
            switch (error.Error)
            {
                case IDStoringModelError.RegionCorrupted:
                    RegionCorrupted(new RegionCorruptedErrorEventArgs(error));
                    break;
                case IDStoringModelError.ValueCorrupted:
                    ValueCorrupted(new ValueCorruptedErrorEventArgs(error));
                    break;
                case IDStoringModelError.InsufficientPermission:
                    InsufficientPermission(new InsufficientPermissionErrorEventArg(error));
                    break;
                case IDStoringModelError.OperationFailed:
                    OperationFailed(new OperationFailedErrorEventArgs(error));
                    break;
            }
        }
    }
}
