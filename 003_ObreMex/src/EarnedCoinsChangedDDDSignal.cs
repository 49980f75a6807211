/*
 * A signal carrying the current earned-coin amount for the earned coins view.
 */
using strange.extensions.signal.impl;

public class EarnedCoinsChangedDDDSignal : Signal<int>
{
    
}
