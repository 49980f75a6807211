// Stand-in for AWS SDK for Unity (core): base of the credentials a client is built with.
namespace Amazon.Runtime
{
	public abstract class AWSCredentials
	{
	}
}
