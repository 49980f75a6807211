// Stand-in for AWS SDK for Unity (Cognito Identity): keeps the logins it is given; there is no identity
// service, so a credentials request calls back with an error.
using System;
using System.Collections.Generic;
using Amazon.Runtime;

namespace Amazon.CognitoIdentity
{
	public class CognitoAWSCredentials : AWSCredentials
	{
		private readonly Dictionary<string, string> logins = new Dictionary<string, string>();

		public CognitoAWSCredentials(string identityPoolId, RegionEndpoint region)
		{
		}

		/// <summary>Forgets the logins, the cached identity and the credentials.</summary>
		public void Clear()
		{
			logins.Clear();
		}

		public void ClearIdentityCache()
		{
		}

		public void ClearCredentials()
		{
		}

		public void AddLogin(string providerName, string token)
		{
			logins[providerName] = token;
		}

		public void GetCredentialsAsync(AmazonCognitoIdentityCallback<ImmutableCredentials> callback, AsyncOptions options)
		{
			callback(new AmazonCognitoIdentityResult<ImmutableCredentials>(null, new InvalidOperationException("No Cognito identity service"), null));
		}
	}
}
