/// <summary>
/// Wheel gift: one paintbrush.
/// </summary>
public interface IPaintbrushWheelGift : IWheelGift {
}
