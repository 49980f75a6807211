/*
 * Quantity signal and model for the swapper booster. Once injection finishes, PostConstructor
 * fills the base model's id, update signal, storage key and starting quantity of 3.
 */
using strange.extensions.signal.impl;

public class SwapperQuantityUpdatedDDDSignal : Signal<int>
{}

public class SwapperModel : BoosterBaseModel<SwapperQuantityUpdatedDDDSignal>,  ITrippySerializable, IBoosterModel, ISwapperModel
{
	public SwapperModel() : base()
	{}
	
	#region properties
	[Inject]
	public SwapperQuantityUpdatedDDDSignal swapperQuantityUpdatedDDDSignal { get; set; }
	#endregion
	
	[PostConstruct]
	public void PostConstructor()
	{
		boosterId = IDBoosterInGp.Swapper;
		// The base class raises quantity updates through this field, so the injected signal must
		// be set before the base model is used.
		boosterQuantityUpdatedDDDSignal = swapperQuantityUpdatedDDDSignal;
		storageKey = "swapper";
		initialQuantity = 3;
	}
}
