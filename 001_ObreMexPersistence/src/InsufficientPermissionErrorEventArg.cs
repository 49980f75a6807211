/*
 * Wraps a StoringModelErrorException for a region lacking permissions, keeping its Region as
 * RegionName and building an Italian description naming that region.
 */
namespace ObreMex.Persistence
{
    public class InsufficientPermissionErrorEventArg : StoringModelErrorEventArgs
    {
        public string RegionName { get; private set; }

        public InsufficientPermissionErrorEventArg(StoringModelErrorException error) : base(error)
        {
            RegionName = error.Region;
        }

        protected override string MakeDescription()
        {
            return "Region " + RegionName + ": permessi insufficienti";
        }
    }
}
