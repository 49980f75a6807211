/*
 * Runs when lives are not full, and starts the timer only if it is not already running.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class StartTimerLivesModelCommand : Command {

	[Inject]
	public ITimerLivesModel timerLivesModel { get; set; }

	public override void Execute(){
		if (!timerLivesModel.isActive ()) {
			timerLivesModel.start ();
		}
	}
}
