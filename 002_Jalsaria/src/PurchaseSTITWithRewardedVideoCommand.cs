/*
 * Grants the injected IGiftable reward for watching a rewarded video. If RewardedVideosManager
 * reports a video ready, the command retains itself, starts a timed tracking event, stops
 * background music if any is playing, subscribes to the manager's static watched and not-watched
 * events and shows the video; otherwise it only shows the no-connection panel. Either event ends
 * tracking and calls Dispose, which resumes music, unsubscribes both handlers and releases the
 * command. The gift and its sound effect are dispatched only on the watched path.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using UnityEngine;
using System.Collections.Generic;

public class PurchaseSTITWithRewardedVideoCommand : Command
{
	[Inject]
	public IGiftable rewardStit { get; set; }

	[Inject]
	public IBgmModel bgmModel { get; set; }

	[Inject]
	public GiftSTITDDDSignal giftStitDDDSignal { get ; set; }

	[Inject]
	public StopCurrentBgmDDDSignal stopCurrentBgmDddSignal { get; set; }

	[Inject]
	public ResumeCurrentBgmDDDSignal resumeCurrentBgmDddSignal { get; set; }

	[Inject]
	public ShowPanelSignal showPanelSignal { get; set; }

	[Inject]
	public PlaySoundFxDDDSignal playSoundFxDDDSignal { get; set; }

	private bool resumeBgmAfterVideo;

	public override void Execute()
	{
		resumeBgmAfterVideo = false;

		if (RewardedVideosManager.IsVideoAvailable ()) 
		{
			// Retain keeps the command alive after Execute returns, until Release in Dispose,
			// since the outcome arrives later through a callback.
			Retain ();
			StartTrackingVideo ();

			if (bgmModel.AnyInPlay ()) 
			{
				resumeBgmAfterVideo = true;
				stopCurrentBgmDddSignal.Dispatch ();
			}

			RewardedVideosManager.VideoWatched 	  += VideoWatched;
			RewardedVideosManager.VideoNotWatched += VideoNotWatched;

			RewardedVideosManager.ShowVideo ();
		} 
		else 
		{
			showPanelSignal.Dispatch ("UnatantumPanels/OtherPanels/NO_INTERNET_CONNECTION_PANEL");
		}
	}

	private void VideoWatched() 
	{
		giftStitDDDSignal.Dispatch(rewardStit);
		playSoundFxDDDSignal.Dispatch ("STITPurchase");
		EndTrackingVideo (true);

		Dispose ();
	}

	private void VideoNotWatched() 
	{
		EndTrackingVideo (false);
		Dispose ();
	}

	private void Dispose()
	{
		if (resumeBgmAfterVideo) 
		{			
			resumeBgmAfterVideo = false;
			resumeCurrentBgmDddSignal.Dispatch ();
		}

		// Both handlers are removed so a later video does not call into this finished command.
		RewardedVideosManager.VideoWatched 	  -= VideoWatched;
		RewardedVideosManager.VideoNotWatched -= VideoNotWatched;
		Release ();
	}

	private void StartTrackingVideo()
	{
		Dictionary<string, string> trackinParams = new Dictionary<string, string> ();
		trackinParams.Add ("Reward", rewardStit.GetID().ToString());
		TrackingManager.LogTimedEventWithParams ("Watch video", trackinParams);
	}

	private void EndTrackingVideo(bool isVideoWatched)
	{
		Dictionary<string, string> trackinParams = new Dictionary<string, string> ();
		trackinParams.Add ("Whatched?", isVideoWatched.ToString());
		TrackingManager.EndTimedEventWithParams ("Watch video", trackinParams);
	}
}
