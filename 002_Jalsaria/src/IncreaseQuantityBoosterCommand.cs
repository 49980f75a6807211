/*
 * Command that adds the injected amount to the injected booster model as given. In
 * `BoosterBaseModel` this is one write, so one save and one dispatch.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class IncreaseQuantityBoosterCommand : Command {	
	[Inject]
	public IBoosterModel boosterModel { get; set; }

	[Inject]
	public int quantity { get; set; }

	public IncreaseQuantityBoosterCommand() {
	}

	public override void Execute() {
		boosterModel.IncreaseBoosterQuantity(quantity);
	}
}
