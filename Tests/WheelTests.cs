using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Job 17: the wheel: spin availability timer, spin, claim gift.
public class WheelTests
{
	[Fact]
	public void SpinChoosesAGiftClaimGrantsItAndTheNextSpinWaits()
	{
		GameWorld.Boot();
		// The wheel is reached at level 26.
		GameWorld.Get<ITrippyLevelProgressModel>().SetLevelProgressInfo(new LevelResultInfo(TrippyWheelSettings.AVAILABLE_AT_CTP, GameConstants.LevelProgressState.CTP));
		ToTheMap();
		ITrippyWheelModel wheel = GameWorld.Get<ITrippyWheelModel>();
		Assert.True(wheel.IsSpinAvailable());

		IDWheelGift? chosen = null;
		GameWorld.Get<WheelGiftChoosedDDDSignal>("SerpeRootGO").AddListener(gift => chosen = gift);
		// The map's wheel button opens the wheel; its spin button spins it.
		GameObject.Find("TrippyWheelSerpeButton").GetComponent<TrippyWheelSerpeButtonView>().onTap();
		PlayerLoop.RunFor(2f);
		TrippyWheelPanelView panel = GameObject.Find("TRIPPY_WHEEL_PANEL_NOCU").GetComponent<TrippyWheelPanelView>();
		Assert.True(panel.spinButtonGO.activeSelf);
		panel.SpinButtonTapped();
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
		panel.ClaimButtonTapped();
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
	}

	[Fact]
	public void SavedWaitIsCountedDownAcrossRunsAndTheWheelIsLockedBeforeLevel26()
	{
		GameWorld.Boot();
		Assert.True(GameWorld.Get<ITrippyWheelModel>().IsWheelLocked());
		// The next spin is ten seconds away when the game starts again.
		ObreMex.Persistence.DeepSaver.Save<DateTime>(DateTime.Now.AddSeconds(10), "trippywheelnewspindate", "defaultregion");
		GameWorld.Boot(keepData: true);
		ITrippyWheelModel wheel = GameWorld.Get<ITrippyWheelModel>();
		Assert.False(wheel.IsSpinAvailable());
		PlayerLoop.RunFor(5f);
		Assert.False(wheel.IsSpinAvailable());
		PlayerLoop.RunFor(6f);
		Assert.True(wheel.IsSpinAvailable());
	}

	static void ToTheMap()
	{
		GameObject.Find("FlowControllerGO").GetComponent<FlowControllerView>().fromMainScreenToSerpe();
		PlayerLoop.RunFor(2f);
	}
}
