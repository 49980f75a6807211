/// <summary>
/// Three severity values, AFK_1 to AFK_3, with ordinals 0 to 2.
/// </summary>
public enum AFKSeverity{
	AFK_1, AFK_2, AFK_3
}
