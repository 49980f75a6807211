/*
 * Sends an HTTP GET to a fixed URL with optional headers and hands the outcome to a callback as an
 * HttpResponse. The constructor creates a GameObject that survives scene loads and carries an
 * HttpRequestHelper, which runs the request. The finalizer only flags that helper, which destroys
 * itself later once no request is in flight.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace ObreMex.Utils.Networking
{
    /// <summary>
    /// Wrapper to perform Http Request
    /// </summary>
    public class HttpGetRequest
    {
        // Members

        // Private

        private string url;
        /// <summary>
        /// Sent with every call of SendRequest; AddHeader throws on a key that is already present.
        /// </summary>
        private Dictionary<string, string> headers = new Dictionary<string, string>();
        private Action<HttpResponse> requestCompletedAction;
        private HttpRequestHelper requestHelper;

        // Constructor
        public HttpGetRequest(string url, Action<HttpResponse> requestCompletedAction)
        {
            this.url = url;
            this.requestCompletedAction = requestCompletedAction;

            GameObject managerGo = new GameObject("HttpGetRequest");
            requestHelper = managerGo.AddComponent<HttpRequestHelper>();
            GameObject.DontDestroyOnLoad(requestHelper.gameObject);
        }

        ~HttpGetRequest()
        {
            requestHelper.DestroyGameObject();
        }

        public void SendRequest()
        {
            requestHelper.GetRequest(url, headers, requestCompletedAction);
        }

        public void AddHeader(string key, string value)
        {
            headers.Add(key, value);
        }

        public void RemoveHeader(string key)
        {
            headers.Remove(key);
        }

    }
}
