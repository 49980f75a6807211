// Stand-in for AWS SDK for Unity (core): a region name; nothing is contacted.
namespace Amazon
{
	public class RegionEndpoint
	{
		public static readonly RegionEndpoint EUWest1 = new RegionEndpoint("eu-west-1");

		public string SystemName { get; private set; }

		private RegionEndpoint(string systemName)
		{
			SystemName = systemName;
		}
	}
}
