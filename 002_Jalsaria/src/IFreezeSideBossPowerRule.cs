/// <summary>
/// Freeze side boss power rule; it adds nothing to IBossPowerRule.
/// </summary>
public interface IFreezeSideBossPowerRule : IBossPowerRule {}
