// Stand-in for AWS SDK for Unity (DynamoDB object persistence): marks the hash key property and its attribute name.
using System;

namespace Amazon.DynamoDBv2.DataModel
{
	[AttributeUsage(AttributeTargets.Property)]
	public class DynamoDBHashKeyAttribute : DynamoDBPropertyAttribute
	{
		public DynamoDBHashKeyAttribute(string attributeName) : base(attributeName)
		{
		}
	}
}
