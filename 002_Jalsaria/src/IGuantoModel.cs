/// <summary>
/// Holds the guanto's full or empty state and whether it can be used.
/// </summary>
public interface IGuantoModel  {

    bool guantoCanBeUsed ();
    void makeItFull ();
    void makeItEmpty ();
    bool isGuantoFull ();
}
