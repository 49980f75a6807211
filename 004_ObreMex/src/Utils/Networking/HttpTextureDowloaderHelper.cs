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
        int downloadsInFlight;
        Action<HttpTextureResponse> textureDownloadCompleteAction;
        
        #endregion

        /// <summary>
        /// Only one callback slot is kept, so a later download replaces the earlier callback.
        /// </summary>
        public void DownloadTexture(String url, Action<HttpTextureResponse> textureDownloadCompleteAction)
        {
            this.textureDownloadCompleteAction = textureDownloadCompleteAction;

            WWW www = new WWW(url);

            downloadsInFlight++;
            StartCoroutine(WaitForRequest(www));
        }

        private IEnumerator WaitForRequest(WWW www)
        {
            yield return www;
            downloadsInFlight--;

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
        /// finalizer; it waits until no download is in flight, so a dropped downloader still answers.
        /// </summary>
        public void FixedUpdate()
        {
            if (destroy && downloadsInFlight == 0)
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
