// Stand-in for AWS SDK for Unity (DynamoDB model): the keys asked for from one table in a batch get.
using System.Collections.Generic;

namespace Amazon.DynamoDBv2.Model
{
	public class KeysAndAttributes
	{
		public List<Dictionary<string, AttributeValue>> Keys { get; set; }
	}
}
