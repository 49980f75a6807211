// Stand-in for AWS SDK for Unity (DynamoDB client): answers from the local tables (LocalTableStore, kept in files); no network.
using System.Collections.Generic;
using Amazon.DynamoDBv2.Model;
using Amazon.Runtime;

namespace Amazon.DynamoDBv2
{
	public class AmazonDynamoDBClient
	{
		public AmazonDynamoDBClient(AWSCredentials credentials, RegionEndpoint region)
		{
		}

		/// <summary>
		/// Calls back at once with, for each table asked for, the stored items among the keys (keys with
		/// nothing stored are left out).
		/// </summary>
		public void BatchGetItemAsync(BatchGetItemRequest request, AmazonServiceCallback<BatchGetItemRequest, BatchGetItemResponse> callback, AsyncOptions options)
		{
			var responses = new Dictionary<string, List<Dictionary<string, AttributeValue>>>();
			foreach (KeyValuePair<string, KeysAndAttributes> table in request.RequestItems)
			{
				var found = new List<Dictionary<string, AttributeValue>>();
				foreach (Dictionary<string, AttributeValue> key in table.Value.Keys)
				{
					foreach (AttributeValue hashKey in key.Values)
					{
						Dictionary<string, AttributeValue> item = LocalTableStore.Get(table.Key, hashKey);
						if (item != null)
							found.Add(item);
						break;
					}
				}
				responses[table.Key] = found;
			}
			callback(new AmazonServiceResult<BatchGetItemRequest, BatchGetItemResponse>(request, new BatchGetItemResponse { Responses = responses }, null, null));
		}
	}
}
