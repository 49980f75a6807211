using System;

/// <summary>
/// Bit flags for gameplay events; BOARD_IS_FULL_AND_MOVES_RUN_OUT is 2 combined with 4.
/// </summary>
[Flags]
public enum GameEventsFlags{
	NO_EVENT_HAPPENED = 0,
	GP_GOAL_ACHIEVED = 1,
	BOARD_IS_FULL = 2,
	MOVES_RUN_OUT = 4,
	BOARD_IS_FULL_AND_MOVES_RUN_OUT = 6,
	TIME_RUN_OUT = 7,
	PLAYER_SURREND = 8
}
