using strange.extensions.mediation.impl;

/// <summary>
/// Hands every coin operation of the level to the coins manager view.
/// </summary>
public class CoinsManagerMediator : Mediator
{
	[Inject]
	public CoinsManagerView coinsManagerView { get; set; }

	[Inject]
	public CoinsManagerOperationsDDDSignal coinsManagerOperationsDDDSignal { get; set; }

	public override void OnRegister()
	{
		coinsManagerView.Init();
		coinsManagerOperationsDDDSignal.AddListener(OnCoinsOperation);
	}

	public override void OnRemove()
	{
		coinsManagerOperationsDDDSignal.RemoveListener(OnCoinsOperation);
	}

	private void OnCoinsOperation(CoinsManagerTO coinsManagerTO)
	{
		coinsManagerView.DoOperation(coinsManagerTO);
	}
}
