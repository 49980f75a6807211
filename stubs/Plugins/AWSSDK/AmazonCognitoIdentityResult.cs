// Stand-in for AWS SDK for Unity (Cognito Identity): the outcome of a credentials request.
using System;

namespace Amazon.CognitoIdentity
{
	public class AmazonCognitoIdentityResult<T>
	{
		public T Response { get; private set; }
		public Exception Exception { get; private set; }
		public object State { get; private set; }

		public AmazonCognitoIdentityResult(T response, Exception exception, object state)
		{
			Response = response;
			Exception = exception;
			State = state;
		}
	}
}
