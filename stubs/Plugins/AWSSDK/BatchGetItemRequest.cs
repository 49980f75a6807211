// Stand-in for AWS SDK for Unity (DynamoDB model): a batch get, table name -> keys.
using System.Collections.Generic;

namespace Amazon.DynamoDBv2.Model
{
	public class BatchGetItemRequest
	{
		public Dictionary<string, KeysAndAttributes> RequestItems { get; set; }
		public ReturnConsumedCapacity ReturnConsumedCapacity { get; set; }
	}
}
