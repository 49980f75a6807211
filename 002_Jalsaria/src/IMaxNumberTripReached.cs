/// <summary>
/// Stores trip numbers and reports a maximum trip number.
/// </summary>
public interface IMaxNumberTripReached {
	void SetTripNumber(int tripNumber);
	int GetMaxTripNumber();
}
