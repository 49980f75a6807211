using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static GameWorld;

// Job 17: the wheel: spin availability timer, spin, claim gift.
public class WheelTests
{
	[Fact]
	public void SpinChoosesAGiftClaimGrantsItAndTheNextSpinWaitsAcrossRuns()
	{
		// The wheel is reached at level 26.
		UserPath.BootAt(TrippyWheelSettings.AVAILABLE_AT_CTP);
		ToTheMap();
		ITrippyWheelModel wheel = GameWorld.Get<ITrippyWheelModel>();
		Assert.True(wheel.IsSpinAvailable());

		IDWheelGift? chosen = null;
		GameWorld.Get<WheelGiftChoosedDDDSignal>("SerpeRootGO").AddListener(gift => chosen = gift);
		// The wheel's spin button spins it.
		TrippyWheelPanelView panel = OpenTheWheel();
		Assert.True(panel.spinButtonGO.activeSelf);
		Tap(panel.spinButtonGO);
		Assert.NotNull(chosen);
		Assert.False(wheel.IsSpinAvailable());
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out DateTime next, "trippywheelnewspindate", "defaultregion"));
		Assert.InRange(next - DateTime.Now, TimeSpan.FromHours(17.9), TimeSpan.FromHours(18));

		// The wheel stops on the gift and the panel grants it, then offers the claim button, which closes the panel.
		List<IDWheelGift> claimed = new List<IDWheelGift>();
		GameWorld.Get<ClaimWheelGiftSignal>("SerpeRootGO").AddListener(claimed.Add);
		PlayerLoop.RunFor(10f);
		Assert.Equal(new[] { chosen.Value }, claimed);
		Assert.True(panel.claimButtonGO.activeSelf);
		Tap(panel.claimButtonGO);
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);

		// The next launch counts the saved wait down on the engine clock, a frame a second.
		GameWorld.Boot(keepData: true);
		wheel = GameWorld.Get<ITrippyWheelModel>();
		Assert.False(wheel.IsSpinAvailable());
		PlayerLoop.FrameDelta = 1f;
		try
		{
			PlayerLoop.RunFor(18 * 3600 - 60);
			Assert.False(wheel.IsSpinAvailable());
			PlayerLoop.RunFor(60);
		}
		finally { PlayerLoop.FrameDelta = 1f / 30f; }
		Assert.True(wheel.IsSpinAvailable());
	}

	[Fact]
	public void TheWheelIsLockedBeforeLevel26()
	{
		// Before level 26 the wheel opens locked; its exit button closes it.
		UserPath.BootAt(2);
		ToTheMap();
		Assert.True(GameWorld.Get<ITrippyWheelModel>().IsWheelLocked());
		TrippyWheelPanelView panel = OpenTheWheel();
		Assert.True(panel.trippyWheelLockedText.activeSelf);
		Assert.False(panel.spinButtonGO.activeSelf);
		Tap(panel.transform.Find("ExitButton").gameObject);
		PlayerLoop.RunFor(1f);
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
		Assert.Null(GameObject.Find("TRIPPY_WHEEL_PANEL_NOCU"));
	}

	static void ToTheMap()
	{
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
	}

	// The map's wheel button opens the wheel.
	static TrippyWheelPanelView OpenTheWheel()
	{
		Tap(GameObject.Find("TrippyWheelSerpeButton"));
		PlayerLoop.RunFor(2f);
		return GameObject.Find("TRIPPY_WHEEL_PANEL_NOCU").GetComponent<TrippyWheelPanelView>();
	}
}
