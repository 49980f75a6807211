/// <summary>
/// Mutable holder for an energy bar setup given as a total energy, the number of good moves that
/// fill the bar and the number of bad moves that empty it. Values are stored exactly as passed.
/// </summary>
public class EnergyBarSettingsByHuman
{
 
      public EnergyBarSettingsByHuman (float totalEnergy, int goodMovesToFill, int badMovesToUnfill)
      {
              TotalEnergy = totalEnergy;
  	        GoodMovesToFill = goodMovesToFill;
              BadMovesToUnfill = badMovesToUnfill;
      }
 
      public float TotalEnergy {
              get;
              set;
      }
 
      public int GoodMovesToFill {
              get;
              set;
      }
 
      public int BadMovesToUnfill {
              get;
              set;
      }
 
}
