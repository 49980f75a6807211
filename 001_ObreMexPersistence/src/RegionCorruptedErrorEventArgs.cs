/*
 * Event payload DeepSaver sends for RegionCorrupted errors. It adds the region name to the base
 * message and stack trace, so a region named settings is described as "Region settings corrupted".
 */
namespace ObreMex.Persistence
{
    public class RegionCorruptedErrorEventArgs : StoringModelErrorEventArgs
    {
        public string RegionName { get; private set; }

        public RegionCorruptedErrorEventArgs(string regionName, string errorMessage, string stackTrace) : base(
            errorMessage, stackTrace)
        {
            RegionName = regionName;
        }

        public RegionCorruptedErrorEventArgs(StoringModelErrorException error) : base(error)
        {
            RegionName = error.Region;
        }

        protected override string MakeDescription()
        {
            return "Region " + RegionName + " corrupted";
        }
    }
}
