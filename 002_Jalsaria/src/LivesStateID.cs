/// <summary>
/// Where the lives stand between empty and the maximum.
/// </summary>
public enum LivesStateID {
	FULL_LIVES,
	IN_BETWEEN_FULL_AND_EMPTY_LIVES,
	EMPTY_LIVES
}
