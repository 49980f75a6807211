/// <summary>
/// Mutable holder for an energy bar setup given as a total energy plus increase and decrease
/// factors. Values are stored exactly as passed, with no checks or derived values.
/// </summary>
public class EnergyBarSettingsParam
{
 
      public EnergyBarSettingsParam (float totalEnergy, float increaseFactor, float decreaseFactor)
      {
              TotalEnergy = totalEnergy;
              IncreaseFactor = increaseFactor;
              DecreaseFactor = decreaseFactor;
      }
 
      public float TotalEnergy {
              get;
              set;
      }
 
      public float IncreaseFactor {
              get;
              set;
      }
 
      public float DecreaseFactor {
              get;
              set;
      }
 
}
