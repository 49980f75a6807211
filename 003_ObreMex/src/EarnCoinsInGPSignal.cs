/*
 * A signal carrying an int count of coins earned.
 */
using strange.extensions.signal.impl;

public class EarnCoinsInGPSignal : Signal<int>
{
}
