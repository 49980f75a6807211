/*
 * Fills the part-03 price view once when registered and refreshes it each time the part-03
 * level-power signal fires. OnRemove detaches the listener so a removed view gets no more calls.
 */
using strange.extensions.mediation.impl;

    public class Parti03LatoUpgradePriceMediator : Mediator
    {
        #region INJECTS
		[Inject]
		public Parti03LatoUpgradePriceView parti03LatoUpgradePriceView{ get; set; }
		[Inject]
		public Parti03LatoLevelPowerIncreasedDDDSignal parti03LatoLevelPowerIncreasedDDDSignal{ get; set; }
        #endregion

        override public void OnRegister()
        {
			parti03LatoUpgradePriceView.init();
			parti03LatoLevelPowerIncreasedDDDSignal.AddListener(parti03LatoLevelPowerIncreased);
		}
		override public void OnRemove()
		{
			parti03LatoLevelPowerIncreasedDDDSignal.RemoveListener(parti03LatoLevelPowerIncreased);
		}

		/// <summary>
		/// The level value is ignored; setPrice reads the current price from the STIT itself.
		/// </summary>
		private void parti03LatoLevelPowerIncreased(int currentLevelPower)
		{
			parti03LatoUpgradePriceView.setPrice ();
		}
	}
