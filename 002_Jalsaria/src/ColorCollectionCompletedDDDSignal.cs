/// <summary>
/// Signal carrying the color whose collection goal was just reached.
/// </summary>
public class ColorCollectionCompletedDDDSignal : strange.extensions.signal.impl.Signal<GameColors> {	
}
