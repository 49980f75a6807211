/*
 * Command that sets the injected lives model's cap to its lifted value.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class LiftLivesPurchasedCommand : Command {

	[Inject]
	public ILiftLivesModel maxLivesModel { get; set; }

	public override void Execute() {
		maxLivesModel.LiftLives();
	}
}
