/*
 * StrangeIoC signal with no payload; dispatching it only notifies its bound listeners.
 */
using strange.extensions.signal.impl;

public class LeaderboardL1UpdateSignal : Signal {
	public LeaderboardL1UpdateSignal () {
	}
}
