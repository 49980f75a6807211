// Stand-in for AWS SDK for Unity (core): options of an asynchronous call; the stand-in calls back at once.
namespace Amazon.Runtime
{
	public class AsyncOptions
	{
	}
}
