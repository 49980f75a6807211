/// <summary>
/// Dice boss power rule; it adds no members to IBossPowerRule.
/// </summary>
public interface IDiceBossPowerRule : IBossPowerRule {}
