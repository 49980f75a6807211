/*
 * StrangeIoC signal carrying an int, which UpgradeBase dispatches as the new power level.
 */
using strange.extensions.signal.impl;

    public class Parti03LatoLevelPowerIncreasedDDDSignal : Signal<int>
    {
	}
