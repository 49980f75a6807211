/*
 * Resets the part-03 level bar to all bars hidden on registration. It then redraws the bar with
 * the level value carried by each part-03 level-power signal, until OnRemove detaches the
 * listener.
 */
using strange.extensions.mediation.impl;

    public class Parti03LatoLevelBarMediator : Mediator
    {
        #region INJECTS
		[Inject]
		public Parti03LatoLevelBarView parti03LatoLevelBarView{ get; set; }
		[Inject]
		public Parti03LatoLevelPowerIncreasedDDDSignal parti03LatoLevelPowerIncreasedDDDSignal{ get; set; }
        #endregion

        override public void OnRegister()
        {
			parti03LatoLevelBarView.init ();
			parti03LatoLevelPowerIncreasedDDDSignal.AddListener (onLevelPowerIncreased);
		}
		override public void OnRemove()
		{
			parti03LatoLevelPowerIncreasedDDDSignal.RemoveListener (onLevelPowerIncreased);
		}

		private void onLevelPowerIncreased(int currentLevelPower)
		{
			parti03LatoLevelBarView.setLevelPowerBar (currentLevelPower);
		}
	}
