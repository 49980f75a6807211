/*
 * Event payload DeepSaver sends for ValueCorrupted errors, carrying the region and key names from
 * the exception. Region raises these when a stored value fails to deserialize during loading, or
 * when a value flagged corrupted is read.
 */
namespace ObreMex.Persistence
{
    public class ValueCorruptedErrorEventArgs : StoringModelErrorEventArgs
    {
        public string RegionName { get; set; }
        public string ValueName { get; set; }

        public ValueCorruptedErrorEventArgs(string valueName, string regionName, string errorMessage,
            string stackTrace) : base(errorMessage, stackTrace)
        {
            ValueName = valueName;
            RegionName = regionName;
        }

        public ValueCorruptedErrorEventArgs(StoringModelErrorException error) : base(error)
        {
            RegionName = error.Region;
            ValueName = error.Key;
        }

        protected override string MakeDescription()
        {
            return "Key " + ValueName + " della region " + RegionName + " corrupted";
        }
    }
}
