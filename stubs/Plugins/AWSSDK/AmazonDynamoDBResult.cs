// Stand-in for AWS SDK for Unity (DynamoDB): the outcome of a call that returns nothing (e.g. a save).
using System;

namespace Amazon.DynamoDBv2
{
	public class AmazonDynamoDBResult
	{
		public Exception Exception { get; private set; }
		public object State { get; private set; }

		public AmazonDynamoDBResult(Exception exception, object state)
		{
			Exception = exception;
			State = state;
		}
	}
}
