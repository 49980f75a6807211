// Stand-in for AWS SDK for Unity (DynamoDB object persistence): the attribute name a property is stored under.
using System;

namespace Amazon.DynamoDBv2.DataModel
{
	[AttributeUsage(AttributeTargets.Property)]
	public class DynamoDBPropertyAttribute : Attribute
	{
		public string AttributeName { get; private set; }

		public DynamoDBPropertyAttribute(string attributeName)
		{
			AttributeName = attributeName;
		}
	}
}
