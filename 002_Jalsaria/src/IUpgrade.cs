/// <summary>
/// A power level that upgrades raise; every change is saved and broadcast.
/// </summary>
public interface IUpgrade {

	void increasePowerLevel();

	void setPowerLevel(int power);

	int getPowerLevel();

	void resetPowerLevel();
}
