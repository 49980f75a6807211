/// <summary>
/// Holds the color passed back through the path-complete callback.
/// </summary>
public class OnCollectAnimationCompleteTO {

    public OnCollectAnimationCompleteTO(GameColors numeColor) {
        this.numeColor = numeColor;
    }

    public GameColors numeColor { get; set; }
}
