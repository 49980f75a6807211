// Stand-in for AWS SDK for Unity (core): a set of resolved credentials.
namespace Amazon.Runtime
{
	public class ImmutableCredentials
	{
	}
}
