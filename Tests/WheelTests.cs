using System;
using UnityEngine;
using Xunit;

// Job 17: the wheel: spin availability timer, spin, claim gift.
public class WheelTests
{
	[Fact]
	public void SpinChoosesAGiftClaimGrantsItAndTheNextSpinWaits()
	{
		GameWorld.Boot();
		ToTheMap();
		ITrippyWheelModel wheel = GameWorld.Get<ITrippyWheelModel>();
		Assert.True(wheel.IsSpinAvailable());

		IDWheelGift? chosen = null;
		GameWorld.Get<WheelGiftChoosedDDDSignal>("SerpeRootGO").AddListener(gift => chosen = gift);
		// The panel's spin button.
		GameWorld.Get<SpinWheelDCDSignal>("SerpeRootGO").Dispatch();
		Assert.NotNull(chosen);
		Assert.False(wheel.IsSpinAvailable());
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out DateTime next, "trippywheelnewspindate", "defaultregion"));
		Assert.InRange(next - DateTime.Now, TimeSpan.FromHours(17.9), TimeSpan.FromHours(18));

		// The panel claims the gift it stopped on.
		IDiceModel dice = GameWorld.Get<IDiceModel>();
		int before = dice.GetBoosterQuantity();
		GameWorld.Get<ClaimWheelGiftSignal>("SerpeRootGO").Dispatch(IDWheelGift.DICE);
		Assert.Equal(before + 1, dice.GetBoosterQuantity());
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
