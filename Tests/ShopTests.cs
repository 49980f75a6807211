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

	[Fact]
	public void MapShopSellsTheBundleAndTheUpgradeWhoseBuyingIsLeftUnfinishedWithCountersThatFollow()
	{
		UserPath.BootAt(2);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		Text coins = GameObject.Find("ALL_SERPE_STUFF/COINS_BAR_NOCU/CoinsQuantity").GetComponent<Text>();
		Text diamonds = GameObject.Find("ALL_SERPE_STUFF/DIAMONDS_BAR_IN_SERPE_PH_NOCU/DiamondsQuantity").GetComponent<Text>();
		Transform shop = GameObject.Find("ALL_SERPE_STUFF/MapShop").transform;
		Button upgrade = shop.Find("Parti01LatoUpgradeBuyButton").GetComponent<Button>();
		Text price = upgrade.transform.Find("Parti01LatoUpgradePrice").GetComponent<Text>();
		GameObject[] bars = upgrade.GetComponentInChildren<Parti01LatoLevelBarView>().bars;
		Assert.Equal(new[] { "0", "0", "11" }, new[] { coins.text, diamonds.text, price.text });
		Assert.False(bars[0].activeSelf);
		GameWorld.Get<ICoinsModel>().Deposit(100);
		GameWorld.Get<IDiamondsModel>().Deposit(7);
		Assert.Equal(new[] { "100", "7" }, new[] { coins.text, diamonds.text });

		// The bundle gives ten of each tool for its coins.
		int paintbrushes = GameWorld.Get<IPaintbrushModel>().GetBoosterQuantity();
		int dice = GameWorld.Get<IDiceModel>().GetBoosterQuantity();
		Button bundle = shop.Find("STIT_MAGICTOOLS_S01_BuyButtonGO").GetComponent<Button>();
		Assert.Equal("50", bundle.GetComponentInChildren<Text>().text);
		bundle.OnPointerClick(null);
		PlayerLoop.Run(1);
		Assert.Equal(paintbrushes + 10, GameWorld.Get<IPaintbrushModel>().GetBoosterQuantity());
		Assert.Equal(dice + 10, GameWorld.Get<IDiceModel>().GetBoosterQuantity());
		Assert.Equal("50", coins.text);

		// Each upgrade tap pays its level's price and raises it, then the purchase stops where its author left it;
		// at the top level a tap resets the level and charges nothing.
		foreach (int paid in new[] { 11, 12, 13 })
		{
			int before = GameWorld.Get<ICoinsModel>().GetBalance();
			Assert.Throws<System.NotImplementedException>(() => upgrade.OnPointerClick(null));
			Assert.Equal(before - paid, GameWorld.Get<ICoinsModel>().GetBalance());
		}
		Assert.Equal("0", price.text);
		Assert.True(System.Array.TrueForAll(bars, b => b.activeSelf));
		upgrade.OnPointerClick(null);
		Assert.Equal(0, GameWorld.Get<IParti01LatoUpgradeModel>().getPowerLevel());
		Assert.Equal("14", coins.text);
		Assert.True(DeepSaver.Load(out int savedLevel, "upparti01lato", "defaultregion"));
		Assert.Equal(0, savedLevel);
	}
}
