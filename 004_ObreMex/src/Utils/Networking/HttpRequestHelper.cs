using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ObreMex.Utils.Networking
{
    /// <summary>
    /// Help to mimic Http Get and Post calls
    /// </summary>
    public class HttpRequestHelper : MonoBehaviour
    {
        private Action<HttpResponse> requestCompletedAction;
        private bool destroy = false;
        private int requestsInFlight;

        public void GetRequest(string url, Dictionary<string, string> headers, Action<HttpResponse> requestCompletedAction)
        {
            // A single callback field, so starting a second request on the same helper redirects
            // the first request's completion too.
            this.requestCompletedAction = requestCompletedAction;

            WWW www;
            // The plain constructor is used when there are no headers.
            if (headers == null || !headers.Any())
            {
                www = new WWW(url);
            }
            else
            {
                www = new WWW(url, null, headers);
            }

            requestsInFlight++;
            StartCoroutine(WaitForRequest(www));
        }

        public void PostRequest(string url, Dictionary<string, string> headers, Dictionary<string, string> fields, Action<HttpResponse> requestCompletedAction)
        {
            this.requestCompletedAction = requestCompletedAction;

            WWWForm wWWForm = new WWWForm();
            Dictionary<string, string> requestHeaders = wWWForm.headers;
            // Headers must not be null here, unlike in GetRequest. A key that is already
            // among the form's headers is replaced.
            foreach (var key in headers.Keys)
            {
                requestHeaders[key] = headers[key];
            }
            foreach (var key in fields.Keys)
            {
                wWWForm.AddField(key, fields[key]);
            }
            WWW www = new WWW(url, wWWForm.data, requestHeaders);

            requestsInFlight++;
            StartCoroutine(WaitForRequest(www));
        }

        private IEnumerator WaitForRequest(WWW www)
        {
            // Yields until the WWW finishes, then calls back exactly once with either success or
            // failure.
            yield return www;
            requestsInFlight--;

            // check for errors
            if (www.error == null)
            {
                requestCompletedAction(new HttpResponse(www.text, www.bytes, www.responseHeaders));
            }
            else
            {
                requestCompletedAction(new HttpResponse(www.error));
            }
        }

        /// <summary>
        /// Destroy is called here, on Unity's main thread, because the flag may be set from a
        /// finalizer thread; it waits until no request is in flight, so a dropped request still answers.
        /// </summary>
        private void FixedUpdate()
        {
            if (destroy && requestsInFlight == 0)
            {
                Destroy(this.gameObject);
            }
        }

        // We can't destroy from other thread
        public void DestroyGameObject()
        {
            destroy = true;
        }
    }
}
