/// <summary>
/// Maps a magic tool id to its usage rule.
/// </summary>
public interface IMTUsageRulesBijector {

	IMTUsageRule GetUsageRule (IDMagicTools idMb);

}
