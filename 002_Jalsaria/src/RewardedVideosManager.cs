/*
 * Static wrapper over Unity Ads rewarded videos. InitByMainScreenRule sets its flag and
 * initializes the SDK once, building ShowOptions whose callback turns each result into one static
 * event: VideoWatched for Finished, VideoNotWatched otherwise. ShowVideo repeats the
 * IsVideoAvailable check, which needs the SDK initialized and ready. Both events start with an
 * empty delegate, so invoking them with no subscribers is harmless.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class RewardedVideosManager : MonoBehaviour
{	
	private const string ANDROID_GAME_ID = "YOUR_ANDROID_GAME_ID";
	private const string IOS_GAME_ID 	 = "YOUR_IOS_GAME_ID";

	private static bool flag4InitByMainScreenPassedRule;
	private static bool alreadyInitialized;

	private static ShowOptions showOptions;

	public static event Action VideoWatched 	 = delegate { };
	public static event Action VideoNotWatched 	 = delegate { };

	/// <summary>
	/// Inits the by main screen rule.
	/// </summary>
	public static void InitByMainScreenRule()
	{
		flag4InitByMainScreenPassedRule = true;
		ActualInitialize ();
	}

	private static void ActualInitialize()
	{
		if (areAllFlags4InitActive ()) 
		{
			alreadyInitialized = true;
			showOptions = new ShowOptions();
			showOptions.resultCallback = VideoResultCallback;

			Advertisement.Initialize(ANDROID_GAME_ID);
		}
	}

	public static bool IsVideoAvailable()
	{
		bool isAvailable = false;
		isAvailable = Advertisement.isInitialized && Advertisement.IsReady ();
		return isAvailable;
	}

	public static void ShowVideo()
	{
		if(IsVideoAvailable())
			Advertisement.Show(null, showOptions);
	}

	private static void VideoResultCallback(ShowResult showResult)
	{
		if (showResult == ShowResult.Finished)
		{
			VideoWatched.Invoke ();
		} 
		else // ShowResult.Skipped or ShowResult.Failed
		{
			VideoNotWatched.Invoke ();
		}
	}

	private static bool areAllFlags4InitActive()
	{
		// True only before the first initialization and once the main-screen flag is set, so later
		// calls to InitByMainScreenRule do nothing.
		return !alreadyInitialized && flag4InitByMainScreenPassedRule;
	}
}
