using strange.extensions.signal.impl;

/// <summary>
/// Carries the ID of the item that was gifted.
/// </summary>
public class STITGiftedDDDSignal : Signal<IDStit>
{
    
}
