/// <summary>
/// A gift the wheel can give.
/// </summary>
public interface IWheelGift {

	IDWheelGift GetID();

	void GrantGift();
}
