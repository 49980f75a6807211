// Stand-in for AWS SDK for Unity (core): the callback of a service call.
namespace Amazon.Runtime
{
	public delegate void AmazonServiceCallback<TRequest, TResponse>(AmazonServiceResult<TRequest, TResponse> responseObject);
}
