/*
 * Waits for the boss attack wall, then forwards the injected attack list to the Foxy or the
 * standard graphics signal, depending on the level's Foxy boss setting.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;

public class TheBossWantsShootCommand : Command {

	[Inject]public List<BossAttackParam> bossAttack{ get; set; }
	[Inject]public BossAttackInGraphicNowDDDSignal bossAttackInGraphicNowDddSignal{ get; set; }
	[Inject]public FoxyBossAttackInGraphicNowDDDSignal foxyBossAttackInGraphicNowDddSignal{ get; set; }
	[Inject]public ICurrentLevelInfoModel currentLevelInfoModel{ get; set; }

	public override void Execute () {
		// Retain keeps the command alive after Execute returns, until Release in the WaitForWall
		// callback. The injected list is the signal's payload.
		Retain ();

		Waller.WaitForWall(IDAnimationWalls.W15_WALL4_BOSS_ATTACK, StartTheAttackNow);
	}

	private void StartTheAttackNow() {
		if (LevelSettingsDataBanker.IsFoxyBossActivated (currentLevelInfoModel.LevelNumber)) {
			foxyBossAttackInGraphicNowDddSignal.Dispatch (bossAttack);
		} else {
			bossAttackInGraphicNowDddSignal.Dispatch (bossAttack);
		}
		Release ();
	}
}
