/// <summary>
/// A coin operation: its reason and its values (the side of the trip, the stars achieved or the
/// rewarded sides).
/// </summary>
public class CoinsManagerTO {

    public CoinsManagerTO(IDCoinsManagerOperation operation, params int[] values) {
        Operation = operation;
        Values = values;
    }

    public IDCoinsManagerOperation Operation { get; private set; }

    public int[] Values { get; private set; }
}
