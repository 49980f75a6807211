/// <summary>
/// Configures the color and number energy bars either by an increase percentage in (0, 1] or by
/// good moves to fill, each with bad moves to unfill. InitEnergyBarsInView then initializes the
/// bars in the view.
/// </summary>
public interface IEnergyBarSettingsManager {

    void SetColorEnergyBar (float totalEnergy, float increasePerc, int badMovesToUnfill); // percentage as (0.0f; 1.0f]
    void SetColorEnergyBar (float totalEnergy, int goodMovesToFill, int badMovesToUnfill);
    void SetNumberEnergyBar(float totalEnergy,float increasePerc, int badMovesToUnfill); // percentage as (0.0f; 1.0f]
    void SetNumberEnergyBar (float totalEnergy, int goodMovesToFill, int badMovesToUnfill);

    void InitEnergyBarsInView ();

}
