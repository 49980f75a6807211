/*
 * Downloads textures from URLs with WWW coroutines and hands them to callbacks. The last instance
 * to run Awake becomes the static Instance, and reading Instance throws if none has. Several URLs
 * are fetched one after another: each completion stores its texture and starts the next fetch, and
 * the final step passes the whole array on.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Classe per il download delle texture dal server da utilizzare per la customizzazione.
/// </summary>
public class ImageDownloader : MonoBehaviour {
	private static ImageDownloader _istance;

	void Awake(){
		_istance = this;
	}

	public static ImageDownloader Instance
    {
        get {
			if(_istance != null)
			{
				return _istance;
			}
			else
			{
				throw new MissingComponentException("Stai cercando di accedere all'istanza dell'ImageDownloader ma non è stata trovata, controlla negli Small helpers in cross");
			}
		}
    }

	public void DownloadImageFromUrl(string url, Action<Texture2D> onComplete)
	{
		StartCoroutine(FetchImageAtUrl(url, onComplete));	
	}

	public void DownloadImagesFromUrl(string[] url, Action<Texture2D[]> onComplete)
	{
		// An empty URL array calls onComplete at once with an empty array.
		Texture2D[] results = new Texture2D[url.Length];
		DownloadImageRicorsive( 0, url, results, onComplete);
	}


	private void DownloadImageRicorsive(int i, string[] url, Texture2D[] results,Action<Texture2D[]> onCompleteAll)
	{
		if(i < url.Length)
		{
			// The fetches run in sequence, not in parallel. A failed download stores null in its
			// slot and the chain goes on, so with two URLs the callback gets [tex0, null] if only
			// the second one fails.
			StartCoroutine(FetchImageAtUrl(url[i], ((Texture2D texture)=>{
					results[i] = texture;
					DownloadImageRicorsive(i+1, url, results,onCompleteAll);
				}
			)));
		}
		else
		{
			onCompleteAll(results);
		}

	}

	private IEnumerator FetchImageAtUrl(string url, Action<Texture2D> completionHandler)
    {
		WWW www = new WWW(url);
        yield return www;

        // On an error, a non-null handler still gets called, with null, so callers must check for
        // a missing texture.
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("Error attempting to load profile image: " + www.error);
            
			if(completionHandler != null)
				completionHandler(null);
        }
        else if(completionHandler != null)
        {
            completionHandler(www.texture);
        }
    }
}
