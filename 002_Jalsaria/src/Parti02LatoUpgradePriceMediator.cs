/*
 * Fills the part-02 price view once when registered and refreshes it each time the part-02
 * level-power signal fires. OnRemove detaches the listener so a removed view gets no more calls.
 */
using strange.extensions.mediation.impl;

    public class Parti02LatoUpgradePriceMediator : Mediator
    {
        #region INJECTS
		[Inject]
		public Parti02LatoUpgradePriceView parti02LatoUpgradePriceView{ get; set; }
		[Inject]
		public Parti02LatoLevelPowerIncreasedDDDSignal parti02LatoLevelPowerIncreasedDDDSignal{ get; set; }
        #endregion

        override public void OnRegister()
        {
			parti02LatoUpgradePriceView.init();
			parti02LatoLevelPowerIncreasedDDDSignal.AddListener(parti02LatoLevelPowerIncreased);
		}
		override public void OnRemove()
		{
			parti02LatoLevelPowerIncreasedDDDSignal.RemoveListener(parti02LatoLevelPowerIncreased);
		}

		/// <summary>
		/// The level value is ignored; setPrice reads the current price from the STIT itself.
		/// </summary>
		private void parti02LatoLevelPowerIncreased(int currentLevelPower)
		{
			parti02LatoUpgradePriceView.setPrice ();
		}
	}
