/// <summary>
/// World ids run from 1 to 5, so the default value 0 has no name.
/// </summary>
public enum IDWorlds {
	WORLD1 = 1,
	WORLD2,
	WORLD3,
	WORLD4,
	WORLD5
}
