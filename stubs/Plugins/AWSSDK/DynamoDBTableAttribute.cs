// Stand-in for AWS SDK for Unity (DynamoDB object persistence): the table a class is stored in.
using System;

namespace Amazon.DynamoDBv2.DataModel
{
	[AttributeUsage(AttributeTargets.Class)]
	public class DynamoDBTableAttribute : Attribute
	{
		public string TableName { get; private set; }

		public DynamoDBTableAttribute(string tableName)
		{
			TableName = tableName;
		}
	}
}
