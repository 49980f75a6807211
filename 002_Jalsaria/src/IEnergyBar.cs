/// <summary>
/// An energy bar set up from settings params; its energy is raised and lowered step by step, and
/// its power is toggled on and off.
/// </summary>
public interface IEnergyBar  {

    void Initialize (EnergyBarSettingsParam energyBarSettingsParam);

    void ActivePower();
    void DeactivePower();
    bool IsPowerActive();

    void IncreaseEnergy ();
    void DecreaseEnergy ();
    float GetCurrentEnergy ();
	float GetTotalEnergy ();

    bool ThereIsSomeEnergy();
}
