/*
 * StrangeIoC signal with no payload, dispatched by UpdateAchievementsAfterLevelPassedCommand after
 * each passed level.
 */
using strange.extensions.signal.impl;

public class UpdateLeaderboardsDDDSignal : Signal {

	public UpdateLeaderboardsDDDSignal () {
	}
}
