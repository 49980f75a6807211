/// <summary>
/// Shows a quantity.
/// </summary>
public interface IQuantityTextUpdater {

    void UpdateVisualQuantity(int value);
}
