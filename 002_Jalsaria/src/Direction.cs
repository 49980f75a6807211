/// <summary>
/// Where the tutorial highlight arrow points from, clockwise from UP.
/// </summary>
public enum Direction {
	UP,
	UPRIGHT,
	RIGHT,
	DOWNRIGHT,
	DOWN,
	DOWNLEFT,
	LEFT,
	UPLEFT
}
