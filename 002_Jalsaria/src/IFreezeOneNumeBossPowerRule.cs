/// <summary>
/// Freeze one nume boss power rule; no members beyond IBossPowerRule.
/// </summary>
public interface IFreezeOneNumeBossPowerRule : IBossPowerRule {}
