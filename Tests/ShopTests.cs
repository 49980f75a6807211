using System.Collections.Generic;
using ObreMex.Persistence;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 9: the shop (items bought with coins or diamonds, not-enough panels, bundles, upgrades, magic tool shop controllers).
public class ShopTests
{
	// A buy button as a shop panel holds it: named after the item it sells, under the UI root.
	static STITBuyButtonView BuyButton(string stitName)
	{
		GameObject go = new GameObject(stitName + "_BuyButtonGO");
		go.transform.SetParent(GameObject.Find("UIBootRootGO").transform);
		go.AddComponent<Button>();
		go.AddComponent<BuyButtonVisualTextPriceSetter>().buyButtonPriceText = go.AddComponent<Text>();
		STITBuyButtonView button = go.AddComponent<STITBuyButtonView>();
		PlayerLoop.Run(1);
		return button;
	}

	[Fact]
	public void BuyButtonBuysAMagicToolWithCoins()
	{
		GameWorld.Boot();
		GameWorld.Get<ICoinsModel>().Deposit(1000);
		int paintbrushes = GameWorld.Get<IPaintbrushModel>().GetBoosterQuantity();
		List<IDStit> bought = new List<IDStit>();
		GameWorld.Get<STITPurchasedDDDSignal>().AddListener(bought.Add);

		STITBuyButtonView button = BuyButton("STIT_PAINTBRUSH_1");
		Assert.Equal("600", button.GetComponent<Text>().text);
		button.onTap();
		PlayerLoop.Run(1);

		Assert.Equal(paintbrushes + 2, GameWorld.Get<IPaintbrushModel>().GetBoosterQuantity());
		Assert.Equal(400, GameWorld.Get<ICoinsModel>().GetBalance());
		Assert.True(DeepSaver.Load(out int savedCoins, "coins"));
		Assert.Equal(400, savedCoins);
		Assert.Equal(new[] { IDStit.MT1_PAINTBRUSH }, bought);
		Assert.False(button.GetComponent<Button>().enabled);
	}

	[Fact]
	public void ShortCreditBuysNothingAndOpensThatCurrencyShop()
	{
		GameWorld.Boot();
		List<string> panels = new List<string>();
		GameWorld.Get<ShowPanelSignal>().AddListener(panels.Add);
		int paintbrushes = GameWorld.Get<IPaintbrushModel>().GetBoosterQuantity();

		BuyButton("STIT_PAINTBRUSH_1").onTap();
		PlayerLoop.Run(5);
		// The coins shop's first pack.
		STITBuyButtonView coinsPack = GameObject.Find("COINS_SHOP_PANEL_NOCU/COINS_001_PILA_BuyButtonGO").GetComponent<STITBuyButtonView>();
		coinsPack.onTap();
		PlayerLoop.Run(1);
		Assert.Equal(new[] { "COINS_SHOP_PANEL_NOCU", "DIAMOND_SHOP_PANEL_NOCU" }, panels);
		Assert.Equal(paintbrushes, GameWorld.Get<IPaintbrushModel>().GetBoosterQuantity());
		Assert.Equal(0, GameWorld.Get<ICoinsModel>().GetBalance());

		// A coins pack is paid in diamonds; a price equal to the balance is enough.
		GameWorld.Get<IDiamondsModel>().Deposit(50);
		coinsPack.onTap();
		PlayerLoop.Run(1);
		Assert.Equal(5000, GameWorld.Get<ICoinsModel>().GetBalance());
		Assert.Equal(0, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.Equal(2, panels.Count);

		// The main screen's coins button opens the same shop.
		GameObject.Find("COINS_SHOP_PANEL_NOCU").GetComponent<GeneralPanelAnimatorController>().exitFromSceneImmediately();
		GameObject.Find("COINS_BAR_NOCU").GetComponent<CoinsButtonView>().onTap();
		Assert.Equal("COINS_SHOP_PANEL_NOCU", panels[2]);
	}

	[Fact]
	public void BundleGivesEveryGoodAndUpgradeAtTopLevelIsReset()
	{
		GameWorld.Boot();
		GameWorld.Get<ICoinsModel>().Deposit(60);
		int paintbrushes = GameWorld.Get<IPaintbrushModel>().GetBoosterQuantity();
		int dice = GameWorld.Get<IDiceModel>().GetBoosterQuantity();
		STITBuyButtonView bundle = BuyButton("STIT_MAGICTOOLS_S01");
		Assert.Equal("50", bundle.GetComponent<Text>().text);
		bundle.onTap();
		PlayerLoop.Run(1);
		Assert.Equal(paintbrushes + 10, GameWorld.Get<IPaintbrushModel>().GetBoosterQuantity());
		Assert.Equal(dice + 10, GameWorld.Get<IDiceModel>().GetBoosterQuantity());
		Assert.Equal(10, GameWorld.Get<ICoinsModel>().GetBalance());

		// Upgrade prices go by level; at the top level a tap resets the level and charges nothing.
		IParti01LatoUpgradeSTIT upgrade = GameWorld.Get<IParti01LatoUpgradeSTIT>();
		Assert.Equal(11, upgrade.GetPrice());
		GameWorld.Get<IParti01LatoUpgradeModel>().setPowerLevel(2);
		Assert.Equal(13, upgrade.GetPrice());
		GameWorld.Get<IParti01LatoUpgradeModel>().setPowerLevel(3);
		GameObject go = new GameObject("Parti01LatoUpgradeBuyButtonGO");
		go.transform.SetParent(GameObject.Find("UIBootRootGO").transform);
		Parti01LatoUpgradeBuyButtonView upgradeButton = go.AddComponent<Parti01LatoUpgradeBuyButtonView>();
		PlayerLoop.Run(1);
		upgradeButton.onTap();
		Assert.Equal(0, GameWorld.Get<IParti01LatoUpgradeModel>().getPowerLevel());
		Assert.Equal(10, GameWorld.Get<ICoinsModel>().GetBalance());
		Assert.True(DeepSaver.Load(out int savedLevel, "upparti01lato", "defaultregion"));
		Assert.Equal(0, savedLevel);
	}

	[Fact]
	public void LevelShopBarPutsAControllerPerChosenToolAndLocksTheRest()
	{
		GameWorld.Boot();
		GameWorld.Get<FromSerpeToGPLevelOperationsSignal>("UIBootRootGO").Dispatch(1);
		PlayerLoop.Run(60);
		GameWorld.Get<IPaintbrushModel>().SetBoosterQuantity(0);
		GameWorld.Get<IDiceModel>().SetBoosterQuantity(0);
		GameWorld.Get<SetMTShopInLogicSignal>("LevelBootRootGO").Dispatch(new List<IDMagicTools> { IDMagicTools.PAINTBRUSH, IDMagicTools.DICE });
		GameWorld.Get<PleaseUpdateShopControllerDDDSignal>().Dispatch();
		PlayerLoop.Run(2);
		GameWorld.Get<DispatchBoostersQuantitySignal>("LevelBootRootGO").Dispatch();
		PlayerLoop.RunFor(0.2f);

		Transform bar = GameObject.Find("UiInfShopBarGO").transform;
		BaseShopMTCTRLView paintbrush = bar.GetChild(0).GetComponentInChildren<BaseShopMTCTRLView>();
		BaseShopMTCTRLView dice = bar.GetChild(1).GetComponentInChildren<BaseShopMTCTRLView>();
		Assert.Equal(IDMagicTools.PAINTBRUSH, paintbrush.IdMagicTool);
		Assert.Equal(IDMagicTools.DICE, dice.IdMagicTool);
		// None owned: each controller shows its buy button.
		Assert.True(paintbrush.BuyButton.gameObject.activeSelf);
		Assert.True(dice.BuyButton.gameObject.activeSelf);
		Assert.Null(bar.GetChild(2).GetComponentInChildren<BaseShopMTCTRLView>());
		Assert.Equal(UnlockUIInfMTShopPlaces.PLACE_3_UNLOCK_LEVEL.ToString(), bar.GetChild(2).GetComponentInChildren<Text>().text);

		// A tool's counter in the bar shows its quantity in digits.
		GameObject counter = new GameObject("BalloonQuantity");
		counter.SetActive(false);
		counter.transform.SetParent(bar);
		QuantityIntTextUpdaterSprite digits = counter.AddComponent<QuantityIntTextUpdaterSprite>();
		digits.quantity_PH = new GameObject("Quantity_PH").transform;
		digits.quantity_PH.SetParent(counter.transform);
		counter.AddComponent<BoosterQuantityView>().MtUpdateSignalToListen = IDMagicTools.BALLOON;
		counter.SetActive(true);
		GameWorld.Get<IBalloonModel>().SetBoosterQuantity(3);
		Assert.Contains(digits.quantity_PH.GetComponentsInChildren<Transform>(), t => t.name.StartsWith("Cifra_3"));
	}

	// A label as the map's upper bar holds it: a text with its updater and the view.
	static T Label<T>(string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(GameObject.Find("ALL_SERPE_STUFF").transform);
		go.AddComponent<Text>();
		go.AddComponent<QuantityIntTextUpdater>();
		return go.AddComponent<T>();
	}

	[Fact]
	public void MapCountersFollowTheBalanceAndTheUpgradeLevelWhoseBuyingIsLeftUnfinished()
	{
		GameWorld.Boot();
		// Level 1 passed, so the play button leads to the map.
		GameWorld.Get<ITrippyLevelProgressModel>().SetLevelProgressInfo(new LevelResultInfo(2, GameConstants.LevelProgressState.CTP));
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		Text coins = GameObject.Find("ALL_SERPE_STUFF/COINS_BAR_NOCU/CoinsQuantity").GetComponent<Text>();
		Text diamonds = GameObject.Find("ALL_SERPE_STUFF/DIAMONDS_BAR_IN_SERPE_PH_NOCU/DiamondsQuantity").GetComponent<Text>();
		Text price = Label<Parti01LatoUpgradePriceView>("Parti01LatoUpgradePrice").GetComponent<Text>();
		GameObject barGO = new GameObject("Parti01LatoLevelBar");
		barGO.SetActive(false);
		barGO.transform.SetParent(price.transform.parent);
		Parti01LatoLevelBarView bar = barGO.AddComponent<Parti01LatoLevelBarView>();
		bar.bars = new[] { new GameObject("Bar1"), new GameObject("Bar2"), new GameObject("Bar3") };
		barGO.SetActive(true);
		PlayerLoop.Run(1);
		Assert.Equal(new[] { "0", "0", "11" }, new[] { coins.text, diamonds.text, price.text });
		Assert.False(bar.bars[0].activeSelf);

		GameWorld.Get<ICoinsModel>().Deposit(100);
		GameWorld.Get<IDiamondsModel>().Deposit(7);
		Assert.Equal(new[] { "100", "7" }, new[] { coins.text, diamonds.text });

		// The upgrade is paid and raised, then the purchase stops where its author left it.
		Parti01LatoUpgradeBuyButtonView upgrade = price.gameObject.AddComponent<Parti01LatoUpgradeBuyButtonView>();
		PlayerLoop.Run(1);
		Assert.Throws<System.NotImplementedException>(() => upgrade.onTap());
		Assert.Equal(new[] { "89", "12" }, new[] { coins.text, price.text });
		Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(bar.bars, b => b.activeSelf));

		GameWorld.Get<IParti01LatoUpgradeModel>().setPowerLevel(3);
		Assert.Equal("0", price.text);
		Assert.True(System.Array.TrueForAll(bar.bars, b => b.activeSelf));
	}
}
