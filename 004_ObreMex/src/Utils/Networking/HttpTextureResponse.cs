/*
 * Holds the outcome of one texture download: a Texture2D on success or an error message on
 * failure, with IsSucceeded telling which of the two is set.
 */
using UnityEngine;

namespace ObreMex.Utils.Networking
{
    /// <summary>
    /// Http response for textures
    /// </summary>
    public class HttpTextureResponse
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

        public Texture2D Texture
        {
            get;
            private set;
        }

        public HttpTextureResponse(Texture2D texture)
        {
            this.IsSucceeded = true;
            this.Texture = texture;
        }

        /// <summary>
        /// Texture stays null in this failure form.
        /// </summary>
        public HttpTextureResponse(string errorMessage)
        {
            this.IsSucceeded = false;
            this.ErrorMessage = errorMessage;
        }
    }
}
