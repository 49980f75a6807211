/// <summary>
/// Finds the gift of a wheel gift id.
/// </summary>
public interface IWheelGiftsBijector {

	IWheelGift GetWheelGift(IDWheelGift idWheelGift);
}
