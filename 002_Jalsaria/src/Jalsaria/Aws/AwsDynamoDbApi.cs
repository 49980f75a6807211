/*
 * Static gateway to DynamoDB, using Cognito credentials in the EU West 1 region. One of the
 * Initialize overloads must run first: it builds the client and the object-persistence context
 * once, and later calls do nothing until ResetIdentity clears the flag. When initialized, fetch,
 * push and batch-get use the SDK's asynchronous callback methods. Otherwise they invoke the
 * callback at once with an InvalidOperationException, so callers handle both cases through the
 * result's Exception.
 */
using Amazon;
using Amazon.CognitoIdentity;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.DataModel;
using Amazon.DynamoDBv2.Model;
using Amazon.Runtime;
using System;
using UnityEngine;

namespace Jalsaria.Aws
{
    public class AwsDynamoDbApi
    {
        private const string AwsDbResourceName = "YOUR_COGNITO_IDENTITY_POOL_ID";
        private static readonly RegionEndpoint AwsRegion = RegionEndpoint.EUWest1;
        private static CognitoAWSCredentials _credentials;
        private static DynamoDBContext _context;
        private static AmazonDynamoDBClient _client;

        /// <summary>
        /// Guards both Initialize overloads and every data call. ResetIdentity clears only this
        /// flag, so the old client and context stay in place until the next Initialize replaces
        /// them.
        /// </summary>
        private static bool _initialized = false;

        public static void Initialize()
        {
            if (!_initialized)
            {
                // In this overload the credentials live only in a local variable, so _credentials
                // is not set here.
                CognitoAWSCredentials credentials = new CognitoAWSCredentials(AwsDbResourceName, AwsRegion);
                _client = new AmazonDynamoDBClient(credentials, AwsRegion);
               
                _context = new DynamoDBContext(_client);
                _initialized = true;
            }
        }

        public static void Initialize(string fbUserToken)
        {
            if (!_initialized)
            {
                // Initialize the Amazon Cognito credentials provider.
                _credentials = new CognitoAWSCredentials(AwsDbResourceName, AwsRegion);
                // Map login providers
                _credentials.Clear();
                // Cached identity and credentials are dropped before the Facebook token is added
                // as the graph.facebook.com login, so the credentials come from this login.
                _credentials.ClearIdentityCache();
                _credentials.ClearCredentials();
                _credentials.AddLogin("graph.facebook.com", fbUserToken);

                _client = new AmazonDynamoDBClient(_credentials, AwsRegion);
                _context = new DynamoDBContext(_client);
                _initialized = true;
            }

        }

        public static void RefreshIdentity(Action onComplete)
        {
            // Asks for credentials again and calls onComplete without looking at the result,
            // whether it succeeded or failed. It uses _credentials, which only the Facebook
            // overload sets.
            _credentials.GetCredentialsAsync((AmazonCognitoIdentityResult<ImmutableCredentials> identity) =>
            {
                onComplete();
            }, null);
        }

        public static void ResetIdentity()
        {
            _initialized = false;
        }

        public static void FetchData<T>(object id, AmazonDynamoDBCallback<T> onComplete)
        {
            if (_initialized)
            {
                _context.LoadAsync<T>(id, onComplete, null);
            }
            else
            {
                // Not initialized: the callback runs right away on the caller's stack, with
                // default(T) as the result.
                onComplete(new AmazonDynamoDBResult<T>(default(T), GetFailCauseNotInitializedError(), null));
            }
        }

        public static void PushData<T>(T data, AmazonDynamoDBCallback onComplete)
        {
            if (_initialized)
            {
                _context.SaveAsync<T>(data, onComplete, null);
            }
            else
            {
                onComplete(new AmazonDynamoDBResult(GetFailCauseNotInitializedError(), null));
            }
        }

        public static void BatchGetItems(BatchGetItemRequest request, AmazonServiceCallback<BatchGetItemRequest, BatchGetItemResponse> onComplete)
        {
            if (_initialized)
            {
                _client.BatchGetItemAsync(request, onComplete, null);
            }
            else
            {
                // Same synchronous failure path, with no request and no response attached.
                onComplete(new AmazonServiceResult<BatchGetItemRequest, BatchGetItemResponse>(null, null, GetFailCauseNotInitializedError(), null));
            }
        }

        /// <summary>
        /// Creates a new exception on each call, so each failed result carries its own instance.
        /// </summary>
        private static Exception GetFailCauseNotInitializedError()
        {
            return new System.InvalidOperationException("AwsDynamo is not Initialized, ensure that the method Initialize is called before any other operation");
        }

    }

}
