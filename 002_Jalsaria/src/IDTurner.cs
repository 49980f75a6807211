/// <summary>
/// Identifies the side taking a turn: the player or the boss.
/// </summary>
public enum IDTurner {
    PLAYER,
    BOSS
}
