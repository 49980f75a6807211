using System.Collections.Generic;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

// Job 6: bosses (life from the level settings, trips attack the boss, armour, death; the boss's turn, its powers and their rules).
public class BossTests
{
	static MVCSContext StartBossLevel(int levelNumber, int life, int numberArmor, params GameColors[] colorArmor)
	{
		return StartBossLevel(levelNumber, 100000, life, numberArmor, colorArmor);
	}

	static MVCSContext StartBossLevel(int levelNumber, int star1, int life, int numberArmor, params GameColors[] colorArmor)
	{
		GameWorld.Boot();
		GameObject settings = LevelT2.Settings(levelNumber, GameplayMode.MOVES, 10, star1);
		settings.GetComponent<LevelSettingsFacultativeEditorSetter>().CharacterInScene = IDCharacters.MR_BEEN_EVIL;
		LevelSettingsGPGoalEditorSetter goal = settings.GetComponent<LevelSettingsGPGoalEditorSetter>();
		goal.GOAL_DefeatBoss = true;
		goal.BossEnergy = life;
		goal.BossNumberArmor = numberArmor;
		goal.BossColorsArmor = colorArmor;
		return LevelT2.Start(levelNumber);
	}

	[Fact]
	public void BossLevelGivesTheBossItsLifeAndAColourTripAttacksIt()
	{
		MVCSContext level = StartBossLevel(15, 1000, 0);
		IBossLifeModel boss = LevelT2.Get<IBossLifeModel>(level);
		Assert.Equal(1000, boss.getInitialBossLifeValue());
		Assert.Equal(1000, boss.getCurrentBossLifeValue());

		LevelT2.Side(level, 0, GameColors.BLUE, 1, GameColors.BLUE, 2, GameColors.BLUE, 3);
		LevelT2.Move(level);
		// Powers 1 + 2 + 3, 100 each, full colour-trip bonus.
		Assert.Equal(400, boss.getCurrentBossLifeValue());
		Assert.False(boss.IsDead());
	}

	[Fact]
	public void BeatenBossOfASelfieLevelLeadsFromThePassedPanelToItsSelfiePanelAndTheShooter()
	{
		MVCSContext level = StartBossLevel(10, 100, 100, 0);
		LevelT2.Side(level, 0, GameColors.BLUE, 1, GameColors.BLUE, 2, GameColors.BLUE, 3);
		LevelT2.Move(level);
		// Mr Been's death animation ends (animation event), then the win word's.
		Object.FindObjectOfType<GeneralEvilCharacterAnimatorBijectorView>().tellTheWorldAnimA19Ended();
		PlayerLoop.RunFor(1);
		Object.FindObjectOfType<SingleTrippyWordView>().tellTheWorldAnimA30Ended();
		PlayerLoop.RunFor(10);
		Object.FindObjectOfType<BoardAnimatorView>().boardPositiveExitAnimationEndedNow();
		PlayerLoop.Run(2);
		LevelPassedPanelView passed = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/LEVEL_PASSED_PANEL").GetComponent<LevelPassedPanelView>();
		passed.GetComponent<GeneralPanelAnimatorController>().enteredInSceneNow();
		PlayerLoop.RunFor(4);

		// Next on Mr Been's level shows his selfie panel, whose button takes a selfie with him.
		passed.OnlyNexButtonPH.GetComponentInChildren<LevelPassedNextOrExitButtonView>().onTapNextButton();
		PlayerLoop.Run(2);
		GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/BRARETRA1_BEEN_PANEL").GetComponentInChildren<BraretraButtonInGpPanelView>().onTap();
		PlayerLoop.RunFor(5);
		Assert.Equal(SceneType.S4_DALRAVO_SHOOTER, GameWorld.Get<IGameFlowModel>().CurrentScene);
	}

	[Fact]
	public void NumberAndColourArmourBlockTheirNumbersAndColours()
	{
		MVCSContext level = StartBossLevel(16, 1000, 2, GameColors.RED);
		IBossLifeModel boss = LevelT2.Get<IBossLifeModel>(level);
		// A number trip of 3s: the red 3 hits the colour armour, the others deal 3 * 100 * 1.5 each.
		LevelT2.Side(level, 1, GameColors.BLUE, 3, GameColors.RED, 3, GameColors.GREEN, 3);
		LevelT2.Move(level);
		Assert.Equal(1000 - 2 * 450, boss.getCurrentBossLifeValue());

		// A colour trip of 1, 2, 3: only the 3 is above the number armour.
		LevelT2.Side(level, 2, GameColors.BLUE, 1, GameColors.BLUE, 2, GameColors.BLUE, 3);
		LevelT2.Move(level);
		Assert.Equal(100 - 300, boss.getCurrentBossLifeValue());
		Assert.True(boss.IsDead());
	}

	[Fact]
	public void TheBossAttacksOnItsTurnAndItsFreezeSparesTheLastFreeBox()
	{
		GameWorld.Boot();
		GameObject settings = LevelT2.Settings(19, GameplayMode.MOVES, 10, 100000);
		settings.GetComponent<LevelSettingsFacultativeEditorSetter>().CharacterInScene = IDCharacters.MR_BEEN_EVIL;
		LevelSettingsGPGoalEditorSetter goal = settings.GetComponent<LevelSettingsGPGoalEditorSetter>();
		goal.GOAL_DefeatBoss = true;
		goal.BossEnergy = 1000;
		goal.OVR_DefaultBossAttackParams = true;
		goal.AttackFrequencyMetaInf = goal.AttackFrequencyMetaSup = 1;
		goal.MetaInfMultipleAttack = goal.MetaSupMultipleAttack = 1;
		goal.OVR_BossPowers = true;
		goal.BossPowers = new[] { IDMagicTools.FREEZE_ONE_NUME };
		MVCSContext level = LevelT2.Start(19);
		// The level's evil character comes in as the boss that attacks.
		Assert.NotNull(Object.FindObjectOfType<BossOffensiveView>());
		List<List<BossAttackParam>> attacks = new List<List<BossAttackParam>>();
		LevelT2.Get<BossAttackInGraphicNowDDDSignal>(level).AddListener(attacks.Add);

		// Eight numes, no trip: one free box left. After the player's move the turn is the boss's.
		LevelT2.Side(level, 0, GameColors.RED, 1, GameColors.BLUE, 2, GameColors.RED, 3);
		LevelT2.Side(level, 1, GameColors.BLUE, 1, GameColors.RED, 2, GameColors.BLUE, 3);
		LevelT2.Put(level, 2, 0, GameColors.RED, 1);
		LevelT2.Put(level, 2, 1, GameColors.BLUE, 2);
		LevelT2.Move(level, 10);
		Assert.Equal(IDTurner.BOSS, LevelT2.Get<ICurrentTurnInfoModel>(level).CurrentPlayer);
		BossAttackParam attack = Assert.Single(Assert.Single(attacks));
		Assert.Equal(IDMagicTools.FREEZE_ONE_NUME, attack.Power);
		Assert.NotEqual(LevelT2.Get<IMatrixBoxes>(level).getIDBoxFromMatrixCoordinates(2, 2), attack.BoxToHit);
		// The power was tried on the simulation board only; the boss's powers view throws it.
		Assert.False(LevelT2.Get<IMatrixFreeze>(level).isBoxFreezed(2, 2));
		Assert.Contains(IDAnimations.A14_BOSS_ATTACK_ANIM, Waller.GetCurrentlyActiveAnimations());

		// The thrown freeze lands on its box, its use clip destroys it, and the turn comes back to the player.
		PlayerLoop.RunFor(5f);
		Assert.True(LevelT2.Get<IMatrixFreeze>(level).isBoxFreezed(attack.BoxToHit));
		Assert.Null(Object.FindObjectOfType<FreezeOneNumeView>());
		Assert.Equal(IDTurner.PLAYER, LevelT2.Get<ICurrentTurnInfoModel>(level).CurrentPlayer);
	}

	[Fact]
	public void FoxyBossOfAPlainLevelJumpsInWithItsOwnPowersBesideTheKindlyCharacterAndLeaves()
	{
		GameWorld.Boot();
		GameObject settings = LevelT2.Settings(20, GameplayMode.MOVES, 10, 100000);
		LevelSettingsFacultativeEditorSetter foxy = settings.GetComponent<LevelSettingsFacultativeEditorSetter>();
		foxy.CharacterInScene = IDCharacters.MR_BEEN_KINDLY;
		foxy.ACTIVATE_FoxyBoss = true;
		foxy.FoxyBossId = IDCharacters.MR_BEEN_EVIL;
		foxy.OVR_DefaultBossAttackParams = true;
		foxy.AttackMovesFrequencyMetaInf = foxy.AttackMovesFrequencyMetaSup = 1;
		foxy.AttackRageMetaInf = foxy.AttackRageMetaSup = 1;
		foxy.OVR_BossPowers = true;
		foxy.BossPowers = new[] { IDMagicTools.FREEZE_ONE_NUME };
		MVCSContext level = LevelT2.Start(20);
		// No boss to defeat: the foxy boss has no life, it is put in by the level's setting.
		Assert.False(LevelSettingsDataBanker.IsDefeatBossTargetActive(20));
		FoxyBossOffensiveView boss = Object.FindObjectOfType<FoxyBossOffensiveView>();
		Assert.NotNull(boss);
		List<List<BossAttackParam>> attacks = new List<List<BossAttackParam>>();
		LevelT2.Get<FoxyBossAttackInGraphicNowDDDSignal>(level).AddListener(attacks.Add);
		bool left = false;
		LevelT2.Get<FoxyBossHasFinishedAttackInGraphicsNowDDDSignal>(level).AddListener(() => left = true);

		LevelT2.Put(level, 0, 0, GameColors.RED, 1);
		LevelT2.Move(level, 300);
		BossAttackParam attack = Assert.Single(Assert.Single(attacks));
		Assert.Equal(IDMagicTools.FREEZE_ONE_NUME, attack.Power);
		Assert.True(left);
	}
}
