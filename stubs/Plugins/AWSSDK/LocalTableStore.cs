// Stand-in for AWS SDK for Unity (DynamoDB): the local tables every client and context share, in
// place of the service (table name -> hash key -> item).
using System.Collections.Generic;
using Amazon.DynamoDBv2.Model;

namespace Amazon.DynamoDBv2
{
	public static class LocalTableStore
	{
		private static readonly Dictionary<string, Dictionary<string, Dictionary<string, AttributeValue>>> tables = new Dictionary<string, Dictionary<string, Dictionary<string, AttributeValue>>>();

		/// <summary>Test call: empties every table.</summary>
		public static void Clear()
		{
			tables.Clear();
		}

		internal static void Put(string tableName, AttributeValue hashKey, Dictionary<string, AttributeValue> item)
		{
			Dictionary<string, Dictionary<string, AttributeValue>> table;
			if (!tables.TryGetValue(tableName, out table))
			{
				table = new Dictionary<string, Dictionary<string, AttributeValue>>();
				tables.Add(tableName, table);
			}
			table[KeyOf(hashKey)] = item;
		}

		/// <summary>A copy of the item stored under the hash key, or null when there is none.</summary>
		internal static Dictionary<string, AttributeValue> Get(string tableName, AttributeValue hashKey)
		{
			Dictionary<string, Dictionary<string, AttributeValue>> table;
			Dictionary<string, AttributeValue> item;
			if (tables.TryGetValue(tableName, out table) && table.TryGetValue(KeyOf(hashKey), out item))
				return new Dictionary<string, AttributeValue>(item);
			return null;
		}

		private static string KeyOf(AttributeValue hashKey)
		{
			return hashKey.S ?? hashKey.N;
		}
	}
}
