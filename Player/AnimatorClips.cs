// The scene's animator controllers, reduced to what the code waits for: the clip that each trigger or state starts
// and the methods its events call at their times (seconds from the clip's start), on the animated object's scripts.
using UnityEngine;

public static class AnimatorClips
{
	// A panel (GeneralPanelAnimatorController): told it is in once its enter clip ends; thrown back (despawned or
	// destroyed) once its exit clip ends, by the top or by the bottom.
	public static RuntimeAnimatorController Panel()
	{
		return Panel(Clip((0.5f, "enteredInSceneNow")), Clip((0.5f, "BackThrowThePanelNow")));
	}

	// A level's end panel, by its view: the failed panel's heart breaks once it is in; the board-full panel's exit
	// tells the walls when it starts and, at its end, lets the game go on and throws the panel back itself.
	public static RuntimeAnimatorController Panel(System.Type view)
	{
		if (view == typeof(LevelFailedPanelView))
			return Panel(Clip((0.5f, "enteredInSceneNow"), (0.5f, "startAfterSpawnAnimationsNow")), Clip((0.5f, "BackThrowThePanelNow")));
		if (view == typeof(BoardFullPanelView))
			return Panel(Clip((0.5f, "enteredInSceneNow")), Clip((0f, "bfp_startedToExitNow"), (0.5f, "bfp_finishedToExitFromSceneNow")));
		return Panel();
	}

	static RuntimeAnimatorController Panel(AnimationClip enter, AnimationClip exit)
	{
		return new RuntimeAnimatorController().Starts("EnterInScene", enter).Starts("ExitFromScene", exit).Starts("ExitFromSceneGoingDown", exit);
	}

	// The board's placeholder (BoardAnimatorView): its enter, exits and resume tell the walls when they start and end
	// (the positive exit tells its start itself).
	public static RuntimeAnimatorController Board()
	{
		return new RuntimeAnimatorController()
			.Starts("EnterInScene", Clip((0f, "boardEnterAnimationStartedNow"), (1f, "boardEnterAnimationEndedNow")))
			.Starts("ExitFromScene", Clip((0f, "boardNegativeExitAnimationStartedNow"), (1f, "boardNegativeExitAnimationEndedNow")))
			.Starts("ExitFromSceneGoingUp", Clip((1f, "boardPositiveExitAnimationEndedNow")))
			.Starts("ResumeInScene", Clip((0f, "boardResumeAnimationStartedNow"), (1f, "boardResumeAnimationEndedNow")));
	}

	// The main screen's play button (PlayButtonView): the press is told once the release clip ends.
	public static RuntimeAnimatorController PlayButton()
	{
		return new RuntimeAnimatorController().Starts("Normal", Clip((0.2f, "ButtonReleasedAnimationEnded")));
	}

	// The options panel on the map (UnicoOptionPanelView): its buttons work once it is in and stop as it goes out, and
	// it takes the next open or close once its clip ends.
	public static RuntimeAnimatorController OptionPanel()
	{
		return new RuntimeAnimatorController()
			.Starts("EnterInScene", Clip((0.5f, "abilitaInsideButtonsNow"), (0.5f, "setAnimationStateToCompleted")))
			.Starts("ExitFromScene", Clip((0f, "disabilitaInsideButtonsNow"), (0.5f, "setAnimationStateToCompleted")));
	}

	// A side of the board (SideView): each kind of trip's clip takes the side's numbers away midway and ends the trip
	// animation.
	public static RuntimeAnimatorController Side()
	{
		RuntimeAnimatorController controller = new RuntimeAnimatorController();
		foreach (string trip in new[] { "ColorTris", "NumberTris", "ColorNumberTris" })
			controller.Starts(trip, Clip((0.5f, "destroyNumesInSideNow"), (1f, "TripAnimEndedRightNow")));
		return controller;
	}

	// The win word (SingleTrippyWordView), played as it comes: fades in with its sound, fades out, tells the walls
	// it ended and throws itself away.
	public static RuntimeAnimatorController TrippyWord()
	{
		return new RuntimeAnimatorController().Starts(RuntimeAnimatorController.DEFAULT_STATE,
			Clip((0f, "FadeInTWNow"), (0f, "PlayTrippySoundNow"), (1f, "FadeOutTWNow"), (1.5f, "tellTheWorldAnimA30Ended"), (1.5f, "BackThrowTheWordGONow")));
	}

	// The mentor's gift pack on a reward panel (GiftPackManagerBehaviour): once its open clip ends, its diamonds come out.
	public static RuntimeAnimatorController GiftPack()
	{
		return new RuntimeAnimatorController().Starts("OpenNow", Clip((1f, "GiftPackOpenedNow")));
	}

	// A freeze magic tool (FreezeOneNumeView, FreezeSideView), by hand or as a boss's power: its use clip ends by
	// destroying it.
	public static RuntimeAnimatorController FreezeTool()
	{
		return new RuntimeAnimatorController().Starts("Use", Clip((0.5f, "DestroyMe")));
	}

	// A level's character (the bosses and the kindly ones, by their general animator views): its entry tells the walls
	// when it starts and ends, a boss's fury after a hit and its death tell theirs.
	public static RuntimeAnimatorController Character()
	{
		RuntimeAnimatorController controller = new RuntimeAnimatorController();
		foreach (string entry in new[] { "EntryType1", "EntryType2", "EntryType3", "FoxyEntry" })
			controller.Starts(entry, Clip((0f, "tellTheWorldAnimA18Started"), (1f, "tellTheWorldAnimA18Ended")));
		foreach (string fury in new[] { "PostTakeAttackType1", "PostTakeAttackType2", "PostTakeAttackType3" })
			controller.Starts(fury, Clip((0f, "tellTheWorldAnimA15Started"), (1f, "tellTheWorldAnimA15Ended")));
		return controller.Starts("StartDefeated", Clip((0f, "tellTheWorldAnimA19Started"), (1f, "tellTheWorldAnimA19Ended")));
	}

	static AnimationClip Clip(params (float time, string method)[] events)
	{
		AnimationClip clip = new AnimationClip();
		foreach ((float time, string method) e in events) clip.AddEvent(new AnimationEvent { time = e.time, functionName = e.method });
		return clip;
	}
}
