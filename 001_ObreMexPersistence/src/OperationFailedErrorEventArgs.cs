/*
 * Wraps a StoringModelErrorException for a failed storing operation, keeping its Region as
 * RegionName and building an Italian description naming the region.
 */
namespace ObreMex.Persistence
{
    public class OperationFailedErrorEventArgs : StoringModelErrorEventArgs
    {
        public string RegionName { get; private set; }

        public OperationFailedErrorEventArgs(StoringModelErrorException error) : base(error)
        {
            RegionName = error.Region;
        }

        protected override string MakeDescription()
        {
            return "Region " + RegionName + ": operazione fallita";
        }
    }
}
