/*
 * Downloads an image from a fixed URL and hands it to a callback as an HttpTextureResponse. The
 * work runs in an HttpTextureDowloaderHelper on a GameObject that survives scene loads. When this
 * wrapper is finalized, it only flags the helper, which destroys its GameObject once no download
 * is pending.
 */
using System;
using UnityEngine;

namespace ObreMex.Utils.Networking
{
    /// <summary>
    /// Wrapper to perform texture download from web
    /// </summary>
    public class HttpTextureDownloader
    {
        private string url;
        private Action<HttpTextureResponse> textureDownloadedAction;
        private HttpTextureDowloaderHelper _textureDowloaderHelper;

        public HttpTextureDownloader(string url, Action<HttpTextureResponse> textureDownloadedAction)
        {
            this.url = url;
            this.textureDownloadedAction = textureDownloadedAction;

            GameObject managerGo = new GameObject("HttpTextureDownloader");
            _textureDowloaderHelper = managerGo.AddComponent<HttpTextureDowloaderHelper>();
            GameObject.DontDestroyOnLoad(_textureDowloaderHelper.gameObject);
        }

        public void DownloadTexture()
        {
            _textureDowloaderHelper.DownloadTexture(url, textureDownloadedAction);
        }

        ~HttpTextureDownloader()
        {
            _textureDowloaderHelper.DestroyGameObject();
        }
    }
}
