using System.Collections.Generic;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

// Job 6: bosses (life from the level settings, trips attack the boss, death; the boss's turn and its powers).
public class BossTests
{
	[Fact]
	public void MrBeenBeatenByDragsDiesAndHisLevelLeadsFromThePassedPanelToHisSelfiePanelAndTheShooter()
	{
		UserPath.BootAt(10);
		MVCSContext level = LevelT2.Start(10);
		// The level's boss comes in with the life of its level data.
		Assert.NotNull(Object.FindObjectOfType<BossOffensiveView>());
		IBossLifeModel boss = LevelT2.Get<IBossLifeModel>(level);
		Assert.Equal(1000, boss.getInitialBossLifeValue());
		List<BossAttackParam> attacks = new List<BossAttackParam>();
		LevelT2.Get<BossAttackInGraphicNowDDDSignal>(level).AddListener(attacks.AddRange);

		// Trips attack him until he dies; on his turns he throws his power. The player drags on until the game calls
		// the level won: the killing trip's own end of turn does, once, and the leaderboard hears of it once.
		List<GameEventsFlags> events = new List<GameEventsFlags>();
		LevelT2.Get<ThisGameEventsHappenedDDDSignal>(level).AddListener(events.Add);
		List<long> boards = new List<long>();
		GameWorld.Get<LeaderboardReportScoreDDDSignal>().AddListener((score, board) => boards.Add(score));
		LevelT2.Play(level, 0, 20);
		Assert.True(boss.getCurrentBossLifeValue() <= 0);
		PlayerLoop.RunFor(2);
		Assert.Equal(GameEventsFlags.GP_GOAL_ACHIEVED, LevelT2.Get<ICurrentLevelInfoModel>(level).CurrentGameEvent);
		Assert.NotEmpty(attacks);
		Assert.All(attacks, attack => Assert.Equal(IDMagicTools.FREEZE_ONE_NUME, attack.Power));

		// The last hit starts his death clip; at its end the level is passed, and Next on his level shows his selfie
		// panel, whose button takes a selfie with him.
		PlayerLoop.RunFor(10);
		Assert.Equal(new[] { GameEventsFlags.GP_GOAL_ACHIEVED }, events);
		Assert.Single(boards);
		LevelPassedPanelView passed = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/LEVEL_PASSED_PANEL").GetComponent<LevelPassedPanelView>();
		passed.OnlyNexButtonPH.GetComponentInChildren<LevelPassedNextOrExitButtonView>().GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(2);
		GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/BRARETRA1_BEEN_PANEL").GetComponentInChildren<BraretraButtonInGpPanelView>().GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(5);
		Assert.Equal(SceneType.S4_DALRAVO_SHOOTER, GameWorld.Get<IGameFlowModel>().CurrentScene);
	}
}
