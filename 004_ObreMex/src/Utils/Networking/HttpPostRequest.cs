/*
 * Sends an HTTP POST of form fields to a fixed URL and hands the outcome to a callback as an
 * HttpResponse. Fields and headers are kept in two dictionaries, which SendRequest passes to an
 * HttpRequestHelper living on its own persistent GameObject. The finalizer only flags the helper,
 * which destroys itself once its requests have answered.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace ObreMex.Utils.Networking
{
    /// <summary>
    /// Wrapper to perform Http Request
    /// </summary>
    public class HttpPostRequest
    {
        // Members

        // Private

        private string url;
        /// <summary>
        /// Encoded as form fields by the helper; AddField throws if the key is already present, so
        /// call RemoveField first to change a value.
        /// </summary>
        private Dictionary<string, string> fields = new Dictionary<string, string>();
        private Dictionary<string, string> headers = new Dictionary<string, string>();
        private Action<HttpResponse> requestCompletedAction;
        private HttpRequestHelper requestHelper;

        // Constructor
        public HttpPostRequest(string url, Action<HttpResponse> requestCompletedAction)
        {
            this.url = url;
            this.requestCompletedAction = requestCompletedAction;

            GameObject managerGo = new GameObject("HttpPostRequest");
            requestHelper = managerGo.AddComponent<HttpRequestHelper>();
            GameObject.DontDestroyOnLoad(requestHelper.gameObject);
        }
        ~HttpPostRequest()
        {
            requestHelper.DestroyGameObject();
        }


        public void SendRequest()
        {
            requestHelper.PostRequest(url, headers, fields, requestCompletedAction);
        }

        public void AddField(string key, string value)
        {
            fields.Add(key, value);
        }

        public void RemoveField(string key)
        {
            fields.Remove(key);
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
