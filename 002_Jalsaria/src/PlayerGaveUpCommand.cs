/*
 * Turns a give-up into a level failure, setting CurrentGameEvent to PLAYER_SURREND first because
 * LevelFailedDCDCommand's tracking reads it.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class PlayerGaveUpCommand : Command
{
	[Inject]
	public LevelFailedDCDSignal levelFailedDcdSignal{get;set;}

    [Inject] public ICurrentLevelInfoModel CurrentLevelInfoModel { get; set; }

	public override void Execute ()
	{
        CurrentLevelInfoModel.CurrentGameEvent = GameEventsFlags.PLAYER_SURREND;
		levelFailedDcdSignal.Dispatch (LevelPlayedResult.GAVE_UP);
	}
}
