/// <summary>
/// Wheel gift: one super paintbrush.
/// </summary>
public interface ISuperPaintbrushWheelGift : IWheelGift {
}
