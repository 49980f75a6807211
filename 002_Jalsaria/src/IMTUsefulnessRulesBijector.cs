/// <summary>
/// Maps a magic tool id to its usefulness rule.
/// </summary>
public interface IMTUsefulnessRulesBijector {

	IMTUsefulnessRule GetUsefulnessRule (IDMagicTools idMt);

}
