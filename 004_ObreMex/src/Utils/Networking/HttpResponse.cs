/*
 * Carries the result of one HTTP request: either an error message, or the response text, raw bytes
 * and headers.
 */
using System.Collections.Generic;

namespace ObreMex.Utils.Networking
{
    /// <summary>
    /// WWW response 
    /// </summary>
    public class HttpResponse
    {
        public bool IsSucceeded
        {
            get;
            private set;
        }

        public string ErrorMessage
        {
            get;
            private set;
        }

        public string ResponseText
        {
            get;
            private set;
        }

        public byte[] ResponseRawBytes
        {
            get;
            private set;
        }

        public Dictionary<string, string> ResponseHeaders
        {
            get;
            private set;
        }

        /// <summary>
        /// Failure form: IsSucceeded is false, and ResponseText, ResponseRawBytes and
        /// ResponseHeaders stay null.
        /// </summary>
        public HttpResponse(string erroMessage)
        {
            this.IsSucceeded = false;
            this.ErrorMessage = erroMessage;
        }

        /// <summary>
        /// Success form, used by the helper when the request reported no error; ErrorMessage stays
        /// null.
        /// </summary>
        public HttpResponse(string responseText, byte[] responseRawBytes, Dictionary<string, string> responseHeaders)
        {
            this.IsSucceeded = true;
            this.ResponseText = responseText;
            this.ResponseRawBytes = responseRawBytes;
            this.ResponseHeaders = responseHeaders;
        }
    }
}
