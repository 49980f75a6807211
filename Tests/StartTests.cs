using UnityEngine;
using Xunit;

// Job 1: the start.
public class StartTests
{
	[Fact]
	public void SharedContextStartsAndSecondRunReadsWhatTheFirstSaved()
	{
		GameWorld.Boot();
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out bool firstOpening, "firstappopening", "defaultregion"));
		Assert.True(firstOpening);
		// Coins saved by the game's own code: the saved game the next launch reads.
		ICoinsModel coins = GameWorld.Get<ICoinsModel>();
		coins.Deposit(40);
		int saved = coins.GetBalance();

		GameWorld.Boot(keepData: true);
		Assert.Equal(saved, GameWorld.Get<ICoinsModel>().GetBalance());
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out firstOpening, "firstappopening", "defaultregion"));
		Assert.False(firstOpening);
	}

	[Fact]
	public void TheSideUpgradeBoughtOnTheMapIsReadFromDiskAtTheNextLaunch()
	{
		// A saved game with the coins for two levels of it.
		LevelT2.BootAt(2, coins: 23);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		GameObject.Find("ALL_SERPE_STUFF/COINS_BAR_NOCU").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(5);
		UnityEngine.UI.Button upgrade = GameObject.Find("COINS_SHOP_PANEL_NOCU/MapShop/Parti01LatoUpgradeBuyButton").GetComponent<UnityEngine.UI.Button>();
		// Each tap pays and raises the level, then stops where the purchase's author left it.
		for (int tap = 0; tap < 2; tap++) Assert.Throws<System.NotImplementedException>(() => upgrade.OnPointerClick(null));

		GameWorld.Boot(keepData: true);
		Assert.Equal(2, GameWorld.Get<IParti01LatoUpgradeModel>().getPowerLevel());
		Assert.Equal(0, GameWorld.Get<ICoinsModel>().GetBalance());
	}
}
