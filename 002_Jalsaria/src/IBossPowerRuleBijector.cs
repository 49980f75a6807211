/// <summary>
/// Maps a magic tool id to the boss power rule for it.
/// </summary>
public interface IBossPowerRuleBijector {

	IBossPowerRule GetPowerRule(IDMagicTools idMt); 

}
