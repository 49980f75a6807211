// Stand-in for AWS SDK for Unity (DynamoDB): the outcome of a call that returns a value (e.g. a load).
using System;

namespace Amazon.DynamoDBv2
{
	public class AmazonDynamoDBResult<T> : AmazonDynamoDBResult
	{
		public T Result { get; private set; }

		public AmazonDynamoDBResult(T result, Exception exception, object state) : base(exception, state)
		{
			Result = result;
		}
	}
}
