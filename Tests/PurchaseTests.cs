using System.Collections.Generic;
using ObreMex.Persistence;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 10: in-app purchase of diamonds through the store stand-in.
public class PurchaseTests
{
	// The diamond pile's buy button as the diamond panel holds it, with its price label, under the UI root.
	static D1_PilaBuyButtonView PileButton()
	{
		GameObject go = new GameObject("D1_PilaBuyButtonGO");
		go.transform.SetParent(GameObject.Find("UIBootRootGO").transform);
		GameObject price = new GameObject("Price");
		price.transform.SetParent(go.transform);
		price.AddComponent<Text>();
		D1_PilaBuyButtonView button = go.AddComponent<D1_PilaBuyButtonView>();
		PlayerLoop.Run(1);
		return button;
	}

	[Fact]
	public void StoreInitialisesAndAnApprovedPurchaseCreditsDiamonds()
	{
		IAP.reset();
		IAP.registerProduct(new IAPProduct { productId = "diamonds_tier1", title = "Pile", price = "0,99 €", currencyCode = "EUR" });
		GameWorld.Boot();
		Assert.True(IAPPTransactionManager.DataFromStoreDownloadedInThisSession);
		Assert.True(DeepSaver.Load(out string cachedPrice, "diamondcachekey_tier1", "diamondcacheregion"));
		Assert.Equal("0,99 €", cachedPrice);
		D1_PilaBuyButtonView button = PileButton();
		button.SetPrice();
		Assert.Equal("0,99 €", button.GetComponentInChildren<Text>().text);

		List<IDStit> bought = new List<IDStit>();
		GameWorld.Get<STITPurchasedDDDSignal>().AddListener(bought.Add);
		int succeeded = 0;
		GameWorld.Get<IAPPPurchaseSucceededDDDSignal>().AddListener(() => succeeded++);
		IAP.approveNextPurchase("diamonds_tier1");
		button.onTap();
		PlayerLoop.Run(1);

		Assert.Equal(new[] { "diamonds_tier1" }, IAP.purchaseAttempts);
		Assert.Equal(10, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.True(DeepSaver.Load(out int savedDiamonds, "diamonds"));
		Assert.Equal(10, savedDiamonds);
		Assert.Equal(new[] { IDStit.DIAMONDS_PILA }, bought);
		Assert.Equal(1, succeeded);
	}

	[Fact]
	public void UnpaidPurchaseCreditsNothingAndSignalsFailure()
	{
		IAP.reset();
		GameWorld.Boot();
		// Level 1 passed, so the play button leads to the map.
		GameWorld.Get<ITrippyLevelProgressModel>().SetLevelProgressInfo(new LevelResultInfo(2, GameConstants.LevelProgressState.CTP));
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		List<string> panels = new List<string>();
		GameWorld.Get<ShowPanelSignal>().AddListener(panels.Add);
		int failed = 0, succeeded = 0;
		GameWorld.Get<IAPPPurchaseFailedDDDSignal>().AddListener(() => failed++);
		GameWorld.Get<IAPPPurchaseSucceededDDDSignal>().AddListener(() => succeeded++);

		PileButton().onTap();
		PlayerLoop.Run(1);

		Assert.Equal(new[] { "diamonds_tier1" }, IAP.purchaseAttempts);
		Assert.Equal(new[] { "UnatantumPanels/OtherPanels/PURCHASE_DIAMONDS_PANEL" }, panels);
		Assert.Equal(1, failed);
		Assert.Equal(0, succeeded);
		Assert.Equal(0, GameWorld.Get<IDiamondsModel>().GetBalance());

		// The map's purchase panel shows the failure and lets the player out.
		IAPPPurchasePanelView panel = GameObject.Find("PURCHASE_DIAMONDS_PANEL").GetComponent<IAPPPurchasePanelView>();
		GameObject failure = ObreMex.Utils.Networking.InternetCheckerRawWWW.InternetIsReachable ? panel.failedPurhcaseContent : panel.failedPurhcaseMaybenoInternetContent;
		Assert.Equal(Vector3.one, panel.failedPurhcaseHeader.transform.localScale);
		Assert.Equal(Vector3.one, failure.transform.localScale);
		Assert.Equal(Vector3.zero, panel.waitingPurhcaseHeader.transform.localScale);
		Assert.Equal(Vector3.zero, panel.succeededPurhcaseHeader.transform.localScale);
		Assert.True(panel.exitButton.activeSelf);
	}
}
