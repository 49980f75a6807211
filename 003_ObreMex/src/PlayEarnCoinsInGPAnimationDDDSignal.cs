/*
 * A signal carrying an animation zone and a coin count for the earned-coins particle views.
 */
using strange.extensions.signal.impl;

public class PlayEarnCoinsInGPAnimationDDDSignal : Signal<EarnedCoinsAnimZone, int>
{
    

}
