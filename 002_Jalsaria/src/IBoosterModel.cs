/// <summary>
/// A serializable booster count that can be raised, lowered or set and then read or dispatched,
/// together with the booster's id.
/// </summary>
public interface IBoosterModel : ITrippySerializable {

    void DecreaseBoosterQuantity();

    void IncreaseBoosterQuantity();
	void IncreaseBoosterQuantity(int quantity);

    void SetBoosterQuantity(int quant);

    int GetBoosterQuantity();

    void DispatchCurrentQuantity();

    IDBoosterInGp GetBoosterId();

}
