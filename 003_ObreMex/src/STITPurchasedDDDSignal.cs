using strange.extensions.signal.impl;

/// <summary>
/// Carries the ID of an item that was bought.
/// </summary>
public class STITPurchasedDDDSignal  : Signal<IDStit>    {
    
}
