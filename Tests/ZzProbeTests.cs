using System.Collections.Generic;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class ZzProbeTests
{
	readonly ITestOutputHelper output;
	public ZzProbeTests(ITestOutputHelper output) { this.output = output; }

	[Fact]
	public void ProbeNext()
	{
		GameWorld.Boot();
		LevelT2.Settings(1, GameplayMode.MOVES, 5, 100);
		MVCSContext level = LevelT2.Start(1);
		LevelT2.Side(level, 0, GameColors.BLUE, 1, GameColors.BLUE, 2, GameColors.BLUE, 3);
		LevelT2.Move(level);
		Object.FindObjectOfType<SingleTrippyWordView>().tellTheWorldAnimA30Ended();
		PlayerLoop.RunFor(10);
		Object.FindObjectOfType<BoardAnimatorView>().boardPositiveExitAnimationEndedNow();
		PlayerLoop.Run(2);
		GameObject panel = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/LEVEL_PASSED_PANEL");
		LevelPassedPanelView passed = panel.GetComponent<LevelPassedPanelView>();
		output.WriteLine("stars " + string.Join(",", System.Array.ConvertAll(passed.starsAnimatorManager.stars, s => s.activeSelf)));
		panel.GetComponent<GeneralPanelAnimatorController>().enteredInSceneNow();
		PlayerLoop.RunFor(4);
		passed.OnlyNexButtonPH.GetComponentInChildren<LevelPassedNextOrExitButtonView>().onTapNextButton();
		for (int i = 0; i < 300; i++) PlayerLoop.Step();
		output.WriteLine("serpe " + (GameObject.Find("SerpeRootGO(Clone)") != null) + " level " + (GameObject.Find("LevelBootRootGO(Clone)") != null) + " preplay " + (GameObject.Find("PREPLAY_PANEL_NOCU") != null) + " stack " + PanelStackControllerView.NumOfPanelInScene);
		var pp = GameObject.Find("PREPLAY_PANEL_NOCU");
		if (pp != null) output.WriteLine("pp text " + pp.GetComponent<PreplayPanelView>().levelNumberText.text + " active " + pp.activeInHierarchy);
	}

	[Fact]
	public void ProbeShopAndBin()
	{
		GameWorld.Boot();
		GameObject s = GameWorld.LevelSettings(1);
		s.GetComponent<LevelSettingsFacultativeEditorSetter>().ACTIVATE_Cestino = true;
		s.GetComponent<LevelSettingsFacultativeEditorSetter>().ACTIVATE_Guanto = true;
		s.GetComponent<LevelSettingsFacultativeEditorSetter>().OVR_UiInfBooster = true;
		s.GetComponent<LevelSettingsFacultativeEditorSetter>().Boosters = new[] { IDMagicTools.PAINTBRUSH, IDMagicTools.HOT_AIR_BALLOON };
		GameWorld.Get<IPaintbrushModel>().SetBoosterQuantity(0);
		GameWorld.Get<IHotAirBalloonModel>().SetBoosterQuantity(0);
		MVCSContext level = LevelT2.Start(1);
		PlayerLoop.Run(30);
		output.WriteLine("cestino " + (GameObject.Find("CestinoGO") != null) + " guanto " + (GameObject.Find("GuantoGO") != null));
		output.WriteLine("cestino uses " + GameWorld.Get<ICestinoUsageBoosterModel>().GetBoosterQuantity() + " active " + GameObject.Find("CestinoGO").transform.GetChild(0).gameObject.activeSelf);
		foreach (var b in GameObject.Find("LevelBootRootGO(Clone)").GetComponentsInChildren<MTButtonInGPView>()) output.WriteLine("mtbutton " + b.transform.parent.name + " " + b.mtBoosterID + " active " + b.gameObject.activeInHierarchy);
		MTButtonInGPView button = Object.FindObjectOfType<MTButtonInGPView>();
		List<string> panels = new List<string>();
		button.onTap();
		PlayerLoop.Run(30);
		var bp = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP").transform;
		for (int i = 0; i < bp.childCount; i++) output.WriteLine("panel " + bp.GetChild(i).name + " " + bp.GetChild(i).gameObject.activeSelf);
		GameWorld.Get<IDiamondsModel>().Deposit(100);
		var stit = bp.GetComponentInChildren<STITBuyButtonView>();
		output.WriteLine("stit " + stit.name + " price " + stit.GetComponent<BuyButtonVisualTextPriceSetter>().buyButtonPriceText.text);
		stit.onTap();
		PlayerLoop.Run(30);
		output.WriteLine("stack " + PanelStackControllerView.NumOfPanelInScene + " diamonds " + GameWorld.Get<IDiamondsModel>().GetBalance());
		GameObject.Find("InvisibleBuyButton").GetComponent<ShowBuyCestinoPanelView>();
	}

	[Fact]
	public void ProbeTargets()
	{
		GameWorld.Boot();
		GameObject s = LevelT2.Settings(1, GameplayMode.MOVES, 5, 100);
		var goal = s.GetComponent<LevelSettingsGPGoalEditorSetter>();
		goal.GOAL_CollectNumes = true; goal.ColorsToCollect = new[] { GameColors.RED, GameColors.BLUE }; goal.QuanityToCollect = new[] { 3, 2 };
		goal.GOAL_MatchThisBoardState = true; goal.BoardState_Side = new[] { IDSides.UP }; goal.BoardState_Color = new[] { GameColors.RED }; goal.BoardState_Factor = new[] { 2 };
		GameWorld.Get<MainScreenPlayButtonTappedDDDSignal>().Dispatch();
		PlayerLoop.RunFor(2f);
		output.WriteLine("scene " + GameWorld.Get<IGameFlowModel>().CurrentScene);
		GameObject.Find("Pallino1").GetComponent<PallinoButtonView>().onTap();
		PlayerLoop.Run(30);
		var pp = GameObject.Find("PREPLAY_PANEL_NOCU");
		output.WriteLine("pp " + (pp != null));
		var third = pp.GetComponentInChildren<ThirdTargetTypeInPreplay>();
		output.WriteLine("third " + (third != null));
		foreach (var t in pp.GetComponentsInChildren<SingleColorCollectTargetView>()) output.WriteLine("collect " + t.GetComponentInChildren<UnityEngine.UI.Text>().text + " " + t.transform.parent.name);
		pp.GetComponent<PreplayPanelView>().prePlayePanelPlayLevelButtonView.onTap();
		for (int i = 0; i < 300; i++) PlayerLoop.Step();
		output.WriteLine("level " + (GameObject.Find("LevelBootRootGO(Clone)") != null));
	}
}
