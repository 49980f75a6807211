/*
 * Command that lowers the injected booster model's count by one; `BoosterBaseModel` ignores the
 * call at zero.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class DecreaseQuantityBoosterCommand : Command {
	[Inject]
	public IBoosterModel boosterModel { get; set; }

	public DecreaseQuantityBoosterCommand() {
	}

	public override void Execute() {
		boosterModel.DecreaseBoosterQuantity();
	}
}
