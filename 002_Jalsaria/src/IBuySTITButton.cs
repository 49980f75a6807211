/// <summary>
/// A button that buys one shop item.
/// </summary>
public interface IBuySTITButton {

	IPurchasable getSTIT();
}
