/// <summary>
/// Balloon boss power rule; it adds no members to IBossPowerRule.
/// </summary>
public interface IBalloonBossPowerRule : IBossPowerRule {}
