// Stand-in for the Unity engine: Ping, a real ICMP echo to the address given; isDone once a reply came back.
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class Ping
	{
		volatile bool done;

		public Ping(string address)
		{
			Task.Run(async () =>
			{
				try
				{
					using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
					{
						System.Net.NetworkInformation.PingReply reply = await ping.SendPingAsync(address, 4000).ConfigureAwait(false);
						if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
						{
							done = true;
						}
					}
				}
				catch (System.Exception) { }
			});
		}

		public bool isDone { get { return done; } }
	}
}
