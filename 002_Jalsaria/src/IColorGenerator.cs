/// <summary>
/// Supplies the next color from a set given by SetInitialColors. The color count and the current
/// playing colors can be read, and togliUnColore and ripristinaColoriIniziali act on that set.
/// </summary>
public interface IColorGenerator  {

    void SetInitialColors (GameColors[] colors);

    GameColors getNextColor ();

    void togliUnColore (GameColors coloreDaTogliere);

    void ripristinaColoriIniziali ();

    int getNumberOfColors ();

    GameColors[] GetCurrentPlayingColors ();
    
    
}
