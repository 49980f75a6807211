// Stand-in for AWS SDK for Unity (DynamoDB model): which consumed capacity a request asks to be told.
namespace Amazon.DynamoDBv2.Model
{
	public class ReturnConsumedCapacity
	{
		public string Value { get; private set; }

		public ReturnConsumedCapacity(string value)
		{
			Value = value;
		}
	}
}
