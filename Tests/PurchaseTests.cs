/*
 * Drives diamond purchases from the map through the products that each test registers with IAP.
 * Each test resets IAP, boots a save past level 1, goes to the map, opens the diamond shop from
 * the diamonds bar and clicks the first pack's button. Listeners attached to GameWorld's signals
 * record what the purchase flow raised. The approved case checks the credited balance, the saved
 * "diamonds" key and the purchased item. The unapproved case checks the failure signal, the
 * waiting and failed states of the purchase panel, and the panel stack count.
 */
using System.Collections.Generic;
using ObreMex.Persistence;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 10: in-app purchase of diamonds through the store stand-in.
public class PurchaseTests
{
	// The map's diamonds button opens the diamond shop, whose first pack is the pile.
	static D1_PilaBuyButtonView PileButton()
	{
		// The click goes straight to the Button, and Run(5) gives the shop panel frames to spawn
		// before it is searched for.
		GameObject.Find("DIAMONDS_BAR_IN_SERPE_PH_NOCU").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(5);
		return GameObject.Find("DIAMOND_SHOP_PANEL_NOCU").GetComponentInChildren<D1_PilaBuyButtonView>();
	}

	// A saved game past level 1, so the play button leads to the map.
	static void ToTheMap()
	{
		UserPath.BootAt(2);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
	}

	[Fact]
	public void StoreInitialisesAndAnApprovedPurchaseCreditsDiamonds()
	{
		// The product is registered before ToTheMap, so the store data fetched on the way to the
		// map includes it; its price is cached under diamondcachekey_tier1 and then shown on the
		// pile button.
		IAP.reset();
		IAP.registerProduct(new IAPProduct { productId = "diamonds_tier1", title = "Pile", price = "0,99 €", currencyCode = "EUR" });
		ToTheMap();
		Assert.True(IAPPTransactionManager.DataFromStoreDownloadedInThisSession);
		Assert.True(DeepSaver.Load(out string cachedPrice, "diamondcachekey_tier1", "diamondcacheregion"));
		Assert.Equal("0,99 €", cachedPrice);
		D1_PilaBuyButtonView button = PileButton();
		Assert.Equal("0,99 €", button.GetComponentInChildren<Text>().text);

		List<IDStit> bought = new List<IDStit>();
		// Listeners are attached before the click so that the signals raised during the following
		// frame are caught.
		GameWorld.Get<STITPurchasedDDDSignal>().AddListener(bought.Add);
		int succeeded = 0;
		GameWorld.Get<IAPPPurchaseSucceededDDDSignal>().AddListener(() => succeeded++);
		// The approval is queued before the click, so the next purchase attempt for this id
		// succeeds.
		IAP.approveNextPurchase("diamonds_tier1");
		button.GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(1);

		Assert.Equal(new[] { "diamonds_tier1" }, IAP.purchaseAttempts);
		// Starting from a zero balance, the pile pack credits 10 diamonds, and the "diamonds" key
		// in the default region holds the same 10, so the credit is persisted.
		Assert.Equal(10, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.True(DeepSaver.Load(out int savedDiamonds, "diamonds"));
		Assert.Equal(10, savedDiamonds);
		Assert.Equal(new[] { IDStit.DIAMONDS_PILA }, bought);
		Assert.Equal(1, succeeded);
	}

	[Fact]
	public void UnpaidPurchaseCreditsNothingAndSignalsFailure()
	{
		// No approval is queued here, so the attempt for the pile has to end in failure, as the
		// asserts below require.
		IAP.reset();
		ToTheMap();
		D1_PilaBuyButtonView pile = PileButton();
		List<string> panels = new List<string>();
		GameWorld.Get<ShowPanelSignal>().AddListener(panels.Add);
		int failed = 0, succeeded = 0;
		// The purchase panel waits (its failures and exit hidden) till the store answers.
		bool waited = false;
		// This runs at the moment the store answers, and reads the panel then: a hidden exit and
		// both failure contents at scale zero mean the panel was still waiting.
		GameWorld.Get<IAPPPurchaseFailedDDDSignal>().AddListener(() =>
		{
			failed++;
			IAPPPurchasePanelView waiting = GameObject.Find("PURCHASE_DIAMONDS_PANEL").GetComponent<IAPPPurchasePanelView>();
			waited = !waiting.exitButton.activeSelf && waiting.failedPurhcaseContent.transform.localScale == Vector3.zero && waiting.failedPurhcaseMaybenoInternetContent.transform.localScale == Vector3.zero;
		});
		GameWorld.Get<IAPPPurchaseSucceededDDDSignal>().AddListener(() => succeeded++);

		pile.GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(1);

		Assert.Equal(new[] { "diamonds_tier1" }, IAP.purchaseAttempts);
		// Exactly one panel is requested through ShowPanelSignal, identified by its resource path.
		Assert.Equal(new[] { "UnatantumPanels/OtherPanels/PURCHASE_DIAMONDS_PANEL" }, panels);
		Assert.Equal(1, failed);
		Assert.True(waited);
		Assert.Equal(0, succeeded);
		Assert.Equal(0, GameWorld.Get<IDiamondsModel>().GetBalance());

		// The map's purchase panel shows the failure (the no-internet one, offline, the other one hidden) and lets the player out.
		IAPPPurchasePanelView panel = GameObject.Find("PURCHASE_DIAMONDS_PANEL").GetComponent<IAPPPurchasePanelView>();
		// Which failure content shows depends on the live reachability check, so the test reads
		// that check instead of assuming a result; the other content must stay at scale zero.
		bool online = ObreMex.Utils.Networking.InternetCheckerRawWWW.InternetIsReachable;
		Assert.Equal(Vector3.one, panel.failedPurhcaseHeader.transform.localScale);
		Assert.Equal(Vector3.one, (online ? panel.failedPurhcaseContent : panel.failedPurhcaseMaybenoInternetContent).transform.localScale);
		Assert.Equal(Vector3.zero, (online ? panel.failedPurhcaseMaybenoInternetContent : panel.failedPurhcaseContent).transform.localScale);
		Assert.Equal(Vector3.zero, panel.waitingPurhcaseHeader.transform.localScale);
		Assert.Equal(Vector3.zero, panel.succeededPurhcaseHeader.transform.localScale);
		Assert.True(panel.exitButton.activeSelf);
		// The shop and the purchase panel make two stacked panels; the exit removes only the
		// purchase panel and leaves the shop.
		Assert.Equal(2, PanelStackControllerView.NumOfPanelInScene);
		panel.exitButton.GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		Assert.Equal(1, PanelStackControllerView.NumOfPanelInScene);
	}
}
