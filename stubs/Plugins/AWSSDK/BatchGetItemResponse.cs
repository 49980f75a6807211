// Stand-in for AWS SDK for Unity (DynamoDB model): the items a batch get found, table name -> items.
using System.Collections.Generic;

namespace Amazon.DynamoDBv2.Model
{
	public class BatchGetItemResponse
	{
		public Dictionary<string, List<Dictionary<string, AttributeValue>>> Responses { get; set; }
	}
}
