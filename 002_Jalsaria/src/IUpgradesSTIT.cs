/// <summary>
/// Shop item that raises an upgrade by one level per purchase, up to a max level.
/// </summary>
public interface IUpgradesSTIT : ISTIT {

	int getLevelPower();

	bool isPowerAtMaxLevel();
}
