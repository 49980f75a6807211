/// <summary>
/// Paintbrush boss power rule; it adds no members to IBossPowerRule.
/// </summary>
public interface IPaintbrushBossPowerRule : IBossPowerRule {}
