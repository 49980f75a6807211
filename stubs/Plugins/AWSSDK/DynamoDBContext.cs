// Stand-in for AWS SDK for Unity (DynamoDB object persistence): loads and saves objects in the local
// tables (LocalTableStore) by their hash key, calling back at once; no network.
using System;
using System.Reflection;
using Amazon.Runtime;

namespace Amazon.DynamoDBv2.DataModel
{
	public class DynamoDBContext
	{
		public DynamoDBContext(AmazonDynamoDBClient client)
		{
		}

		/// <summary>The stored object under the hash key (a new copy), or default(T) when nothing is stored.</summary>
		public void LoadAsync<T>(object hashKey, AmazonDynamoDBCallback<T> callback, AsyncOptions options)
		{
			var item = LocalTableStore.Get(DocumentConverter.TableNameOf(typeof(T)), DocumentConverter.ToAttribute(hashKey));
			T result = item != null ? (T)DocumentConverter.FromDocument(typeof(T), item) : default(T);
			callback(new AmazonDynamoDBResult<T>(result, null, null));
		}

		/// <summary>Stores a copy of the object's properties under its hash key, replacing what was there.</summary>
		public void SaveAsync<T>(T value, AmazonDynamoDBCallback callback, AsyncOptions options)
		{
			PropertyInfo hashKeyProperty = DocumentConverter.HashKeyPropertyOf(typeof(T));
			object hashKey = hashKeyProperty != null ? hashKeyProperty.GetValue(value) : null;
			if (hashKey == null)
			{
				callback(new AmazonDynamoDBResult(new InvalidOperationException("The object to save has no hash key value"), null));
				return;
			}
			LocalTableStore.Put(DocumentConverter.TableNameOf(typeof(T)), DocumentConverter.ToAttribute(hashKey), DocumentConverter.ToDocument(value));
			callback(new AmazonDynamoDBResult(null, null));
		}
	}
}
