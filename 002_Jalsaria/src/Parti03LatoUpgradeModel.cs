    /// <summary>
    /// Part-03 upgrade level saved under "upparti03lato"; PostConstruct supplies the signal and
    /// storage key that UpgradeBase needs before any level change or load.
    /// </summary>
    public class Parti03LatoUpgradeModel : UpgradeBase<Parti03LatoLevelPowerIncreasedDDDSignal>, ITrippySerializable, IParti03LatoUpgradeModel
    {

		[Inject]
		public Parti03LatoLevelPowerIncreasedDDDSignal parti03LatoLevelPowerIncreasedDDDSignal{ get; set; }

		[PostConstruct]
		public void postCostruct(){
			upgradeLevelPowerIncreasedDDDSignal = parti03LatoLevelPowerIncreasedDDDSignal;
			storageKey = "upparti03lato";
		}

    }
