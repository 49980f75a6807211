/// <summary>
/// Something that can be bought: its price is paid in its currency model.
/// </summary>
public interface IPurchasable {

	IDStit GetID();

	/// <summary>
	/// Gives the goods and pays the price; the caller checks the credit first.
	/// </summary>
	void Purchase();

	IVirtualCurrency GetCurrencyModel();

	int GetPrice();
}
