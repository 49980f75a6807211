/// <summary>
/// Shape of the tutorial balloon; NONE means no balloon.
/// </summary>
public enum IDVignetta {
	NONE,
	TONDA,
	QUADRATA,
	TRIANGOLO
}
