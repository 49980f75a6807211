/*
 * StrangeIoC signal that carries a long and a string to its bound listeners.
 */
using strange.extensions.signal.impl;

public class LeaderboardReportScoreDDDSignal : Signal<long, string> {
	public LeaderboardReportScoreDDDSignal () {
	}
}
