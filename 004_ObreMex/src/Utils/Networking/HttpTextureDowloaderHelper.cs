using System;
using System.Collections;
using UnityEngine;

namespace ObreMex.Utils.Networking
{
    /// <summary>
    /// Helper to download textures
    /// </summary>
    public class HttpTextureDowloaderHelper : MonoBehaviour
    {
        
        #region private
        
        bool destroy = false;
        Action<HttpTextureResponse> textureDownloadCompleteAction;
        
        #endregion

        /// <summary>
        /// Only one callback slot is kept, so a later download replaces the earlier callback.
        /// </summary>
        public void DownloadTexture(String url, Action<HttpTextureResponse> textureDownloadCompleteAction)
        {
            this.textureDownloadCompleteAction = textureDownloadCompleteAction;

            WWW www = new WWW(url);

            StartCoroutine(WaitForRequest(www));
        }

        private IEnumerator WaitForRequest(WWW www)
        {
            yield return www;

            if (www.error == null)
            {
                textureDownloadCompleteAction(new HttpTextureResponse(www.texture));
            }
            else
            {
                textureDownloadCompleteAction(new HttpTextureResponse(www.error));
            }
        }

        /// <summary>
        /// Destroy is deferred to the main thread, because DestroyGameObject may be called from a
        /// finalizer.
        /// </summary>
        public void FixedUpdate()
        {
            if (destroy)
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
