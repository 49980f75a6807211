// Stand-in for AWS SDK for Unity (Cognito Identity): the callback of a credentials request.
namespace Amazon.CognitoIdentity
{
	public delegate void AmazonCognitoIdentityCallback<T>(AmazonCognitoIdentityResult<T> result);
}
