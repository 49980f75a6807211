
/// <summary>
/// After injection, sets the base booster's id, its quantity-update signal, the storage key and a
/// starting quantity of 3 for the boomerang booster.
/// </summary>
public class BoomerangModel : BoosterBaseModel<BoomerangQuantityUpdatedDDDSignal>, ITrippySerializable, IBoosterModel, IBoomerangModel
{
	[Inject]
	public BoomerangQuantityUpdatedDDDSignal boomerangQuantityUpdatedDddSignal { get; set; }

	[PostConstruct]
	public void PostConstructor()
	{
		boosterId = IDBoosterInGp.MT2;
		boosterQuantityUpdatedDDDSignal = boomerangQuantityUpdatedDddSignal;
		storageKey = "ninjaerase";
		initialQuantity = 3;
	}
}
