/// <summary>
/// Per-box collection record: box and side, nume color and number, quantity after any multiplier,
/// and the multiplier states before and after the trip, which the constructor leaves unset.
/// </summary>
public class CollectionInfo {

    public CollectionInfo(IDBoxes idBox, int idSide, GameColors numeColor, int numeNumber, int quantity) {
        IdSide = idSide;
        IdBox = idBox;
        NumeColor = numeColor;
        NumeNumber = numeNumber;
        Quantity = quantity;
    }

    public IDBoxes IdBox { get; set; }
    public int IdSide { get; set; }
    public MultiplierModel MultiplierStateBeforeTrip { get; set; }
    public MultiplierModel MultiplierStateAfterTrip { get; set; }
    public GameColors NumeColor { get; set; }
    public int NumeNumber { get; set; }
    public int Quantity { get; set; }

}
