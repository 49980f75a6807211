/*
 * Grants the injected wheel gift: looks up its gift object through the bijector and calls
 * GrantGift on it.
 */
using strange.extensions.command.impl;

public class ClaimWheelGiftCommand : Command
{
	[Inject]
	public IDWheelGift idGiftToGrant { get; set; }


	[Inject]
	public IWheelGiftsBijector wheelGiftsBijector
	{
		get;
		set;
	}

	public override void Execute ()
	{
		wheelGiftsBijector.GetWheelGift (idGiftToGrant).GrantGift ();
	}
}
