// Stand-in for AWS SDK for Unity (core): the outcome of a service call, as passed to its callback.
using System;

namespace Amazon.Runtime
{
	public class AmazonServiceResult<TRequest, TResponse>
	{
		public TRequest Request { get; private set; }
		public TResponse Response { get; private set; }
		public Exception Exception { get; private set; }
		public object State { get; private set; }

		public AmazonServiceResult(TRequest request, TResponse response, Exception exception, object state)
		{
			Request = request;
			Response = response;
			Exception = exception;
			State = state;
		}
	}
}
