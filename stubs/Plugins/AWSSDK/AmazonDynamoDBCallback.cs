// Stand-in for AWS SDK for Unity (DynamoDB): the callback of a call that returns nothing.
namespace Amazon.DynamoDBv2
{
	public delegate void AmazonDynamoDBCallback(AmazonDynamoDBResult result);
}
