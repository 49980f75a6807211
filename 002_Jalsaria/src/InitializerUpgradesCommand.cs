/*
 * Calls InitializeFromDisk on the three injected part upgrade models when the command runs, in
 * order 01, 02, 03, so each restores its saved power level.
 */
using strange.extensions.command.impl;

	public class InitializerUpgradesCommand : Command
    {
        #region INJECTS
		[Inject]
		public IParti01LatoUpgradeModel parti01LatoUpgradeModel{ get; set; }
		[Inject]
		public IParti02LatoUpgradeModel parti02LatoUpgradeModel{ get; set; }
		[Inject]
		public IParti03LatoUpgradeModel parti03LatoUpgradeModel{ get; set; }
        #endregion

        public override void Execute()
        {
			// The calls are independent of each other, and each model reads its own storage key.
			parti01LatoUpgradeModel.InitializeFromDisk();
			parti02LatoUpgradeModel.InitializeFromDisk();
			parti03LatoUpgradeModel.InitializeFromDisk ();
        }
    }
