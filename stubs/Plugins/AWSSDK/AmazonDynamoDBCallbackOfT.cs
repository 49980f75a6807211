// Stand-in for AWS SDK for Unity (DynamoDB): the callback of a call that returns a value.
namespace Amazon.DynamoDBv2
{
	public delegate void AmazonDynamoDBCallback<T>(AmazonDynamoDBResult<T> result);
}
