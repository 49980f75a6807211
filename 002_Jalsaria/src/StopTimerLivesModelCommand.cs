/*
 * Runs when lives become full and stops the lives timer unconditionally.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class StopTimerLivesModelCommand : Command {

	[Inject]
	public ITimerLivesModel timerLivesModel { get; set; }

	public override void Execute(){
		timerLivesModel.stop ();
	}
}
