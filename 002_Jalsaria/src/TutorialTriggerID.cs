/// <summary>
/// What starts a tutorial moment.
/// </summary>
public enum TutorialTriggerID {
	GAMESTART,
	MOVES,
	BIGTAP,
	TRIP,
	BY_TIME,
	SPECIFICTRIGGER
}
