using System.Collections.Generic;
using ObreMex.Persistence;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 9: the shop (items bought with coins or diamonds, not-enough panels, bundles, upgrades, magic tool shop controllers).
public class ShopTests
{
	// On level 22 from the map (its shop bar: super paintbrush, super dice, hot air balloon), the super paintbrush (none owned): its buy panel.
	static GameObject SuperPaintbrushBuyPanel()
	{
		IAP.reset();
		UserPath.BootAt(22);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		UserPath.PlayFromMap(22);
		PlayerLoop.RunFor(3f);
		BaseShopMTCTRLView controller = GameObject.Find("UiInfShopBarGO").GetComponentInChildren<BaseShopMTCTRLView>();
		Assert.Equal(IDMagicTools.SUPER_PAINTBRUSH, controller.IdMagicTool);
		// The finger taps its buy button (shown at zero; a drag from it opens the bar's three, named alike).
		controller.BuyButton.GetComponent<Button>().OnPointerClick(null);
		PlayerLoop.Run(5);
		return GameObject.Find("SUPER_PAINTBRUSH_BUYPANEL_NOCU");
	}

	[Fact]
	public void BuyPanelsButtonOpensTheShopOfTheCurrencyItLacksThenBuysTheTool()
	{
		GameObject buyPanel = SuperPaintbrushBuyPanel();
		Button button = buyPanel.transform.Find("BuyBoosterWithVideoShower/NormalSTITButtons/STIT_SUPERPAINTBRUSH_1_BuyButtonGO").GetComponent<Button>();
		Assert.Equal("600", button.GetComponentInChildren<Text>().text);
		List<string> panels = new List<string>();
		GameWorld.Get<ShowPanelSignal>().AddListener(panels.Add);
		List<IDStit> bought = new List<IDStit>();
		GameWorld.Get<STITPurchasedDDDSignal>().AddListener(bought.Add);

		// No coins: the coins shop, whose pack paid in diamonds, none owned, opens the diamonds shop.
		button.OnPointerClick(null);
		PlayerLoop.Run(5);
		Button coinsPack = GameObject.Find("COINS_SHOP_PANEL_NOCU/COINS_001_PILA_BuyButtonGO").GetComponent<Button>();
		coinsPack.OnPointerClick(null);
		PlayerLoop.Run(5);
		Assert.Equal(new[] { "COINS_SHOP_PANEL_NOCU", "DIAMOND_SHOP_PANEL_NOCU" }, panels);
		Assert.Empty(bought);

		// A satellite of 55 diamonds, approved in the store; its purchase panel and the diamonds shop closed by their exit
		// buttons, the coins shop's pack buys (the coins shop leaves once its pack is bought); the buy panel's button buys.
		IAP.approveNextPurchase("diamonds_tier2");
		GameObject.Find("DIAMOND_SHOP_PANEL_NOCU").GetComponentInChildren<D2_SatelliteBuyButtonView>().GetComponent<Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		Assert.Equal(55, GameWorld.Get<IDiamondsModel>().GetBalance());
		GameObject.Find("PURCHASE_DIAMONDS_PANEL/ExitButton").GetComponent<Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		GameObject.Find("DIAMOND_SHOP_PANEL_NOCU/ExitButton").GetComponent<Button>().OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		coinsPack.OnPointerClick(null);
		PlayerLoop.RunFor(1f);
		Assert.Equal(5000, GameWorld.Get<ICoinsModel>().GetBalance());
		Assert.Equal(5, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.Null(GameObject.Find("COINS_SHOP_PANEL_NOCU"));
		int superPaintbrushes = GameWorld.Get<ISuperPaintbrushModel>().GetBoosterQuantity();
		button.OnPointerClick(null);
		PlayerLoop.Run(1);
		Assert.Equal(superPaintbrushes + 2, GameWorld.Get<ISuperPaintbrushModel>().GetBoosterQuantity());
		Assert.Equal(4400, GameWorld.Get<ICoinsModel>().GetBalance());
		Assert.True(DeepSaver.Load(out int savedCoins, "coins"));
		Assert.Equal(4400, savedCoins);
		Assert.Equal(new[] { IDStit.DIAMONDS_SATELLITE, IDStit.COINS_PILA, IDStit.SUPER_PAINTBRUSH_STIT_1 }, bought);
		Assert.False(button.GetComponent<Button>().enabled);
	}

	[Fact]
	public void LevelShopBarPutsAControllerPerChosenToolAndLocksTheRest()
	{
		// Level 5: one shop place open (the others from levels 9 and 19), for one of the tools unlocked before it.
		UserPath.BootAt(5);
		LevelT2.Start(5);
		PlayerLoop.RunFor(0.2f);
		Transform bar = GameObject.Find("UiInfShopBarGO").transform;
		BaseShopMTCTRLView controller = bar.GetChild(0).GetComponentInChildren<BaseShopMTCTRLView>();
		Assert.Equal(new[] { controller.IdMagicTool }, GameWorld.Get<IMTShopModel>("LevelBootRootGO").GetMTtoUse());
		Assert.Contains(controller.IdMagicTool, new[] { IDMagicTools.PAINTBRUSH, IDMagicTools.DICE, IDMagicTools.BALLOON });
		// Owned (three of each on a first launch): the tool waits on its place, the buy button hidden.
		Assert.NotNull(controller.MT_PH.GetComponentInChildren<CommonMTBehavior>());
		Assert.False(controller.BuyButton.gameObject.activeSelf);
		for (int place = 1; place < 3; place++)
		{
			Assert.Null(bar.GetChild(place).GetComponentInChildren<BaseShopMTCTRLView>());
			Assert.Equal(new[] { "9", "19" }[place - 1], bar.GetChild(place).GetComponentInChildren<Text>().text);
		}
	}

	[Fact]
	public void MapShopSellsTheBundleAndTheUpgradeWhoseLevelTheNextLaunchShows()
	{
		// A saved game with 100 coins, saved by the coins model before the boot; the coins shop opened first on the main
		// screen and left by its exit button.
		LevelT2.BootAt(2, coins: 100);
		GameWorld.Tap("COINS_BAR_NOCU");
		PlayerLoop.Run(5);
		GameWorld.Tap("COINS_SHOP_PANEL_NOCU/ExitButton");
		PlayerLoop.RunFor(1f);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		// The map's shop on the map: the upgrade's price and level bar set by their mediators.
		Text coins = GameObject.Find("ALL_SERPE_STUFF/COINS_BAR_NOCU/CoinsQuantity").GetComponent<Text>();
		Transform shop = GameObject.Find("ALL_SERPE_STUFF/MapShop").transform;
		Text price = shop.Find("Parti01LatoUpgradeBuyButton/Parti01LatoUpgradePrice").GetComponent<Text>();
		GameObject[] bars = shop.GetComponentInChildren<Parti01LatoLevelBarView>().bars;
		Assert.Equal(new[] { "100", "11" }, new[] { coins.text, price.text });
		Assert.False(bars[0].activeSelf);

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

		// Each upgrade tap pays its level's price and raises it, and the purchase is announced: its sound plays.
		AudioSource sound = GameObject.Find("STITPurchase").GetComponent<AudioSource>();
		foreach (int paid in new[] { 11, 12 })
		{
			int before = GameWorld.Get<ICoinsModel>().GetBalance();
			sound.Stop();
			GameWorld.Tap("ALL_SERPE_STUFF/MapShop/Parti01LatoUpgradeBuyButton");
			Assert.Equal(before - paid, GameWorld.Get<ICoinsModel>().GetBalance());
			Assert.True(sound.isPlaying);
		}

		// The next launch reads level 2, and the map's shop shows it: its price and two bars.
		GameWorld.Boot(keepData: true);
		Assert.Equal(2, GameWorld.Get<IParti01LatoUpgradeModel>().getPowerLevel());
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		shop = GameObject.Find("ALL_SERPE_STUFF/MapShop").transform;
		bars = shop.GetComponentInChildren<Parti01LatoLevelBarView>().bars;
		Assert.Equal("13", shop.Find("Parti01LatoUpgradeBuyButton/Parti01LatoUpgradePrice").GetComponent<Text>().text);
		Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(bars, b => b.activeSelf));
		// The last level is bought; at the top a tap resets the level and charges nothing.
		Button upgrade = shop.Find("Parti01LatoUpgradeBuyButton").GetComponent<Button>();
		upgrade.OnPointerClick(null);
		Assert.True(System.Array.TrueForAll(bars, b => b.activeSelf));
		upgrade.OnPointerClick(null);
		Assert.Equal(0, GameWorld.Get<IParti01LatoUpgradeModel>().getPowerLevel());
		Assert.Equal(14, GameWorld.Get<ICoinsModel>().GetBalance());
		Assert.True(DeepSaver.Load(out int savedLevel, "upparti01lato", "defaultregion"));
		Assert.Equal(0, savedLevel);
		// The second upgrade, bought by its own button with the last coins: its price and bar show its next level.
		GameWorld.Tap("ALL_SERPE_STUFF/MapShop/Parti02LatoUpgradeBuyButton");
		Assert.Equal(0, GameWorld.Get<ICoinsModel>().GetBalance());
		Assert.Equal("15", shop.Find("Parti02LatoUpgradeBuyButton/Parti02LatoUpgradePrice").GetComponent<Text>().text);
		Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(shop.GetComponentInChildren<Parti02LatoLevelBarView>().bars, b => b.activeSelf));
	}
}
