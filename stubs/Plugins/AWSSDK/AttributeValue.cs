// Stand-in for AWS SDK for Unity (DynamoDB model): one attribute value, as a string (S), number (N), list (L) or map (M).
using System.Collections.Generic;

namespace Amazon.DynamoDBv2.Model
{
	public class AttributeValue
	{
		public string S { get; set; }
		public string N { get; set; }
		public List<AttributeValue> L { get; set; }
		public Dictionary<string, AttributeValue> M { get; set; }

		public AttributeValue()
		{
		}

		public AttributeValue(string s)
		{
			S = s;
		}
	}
}
