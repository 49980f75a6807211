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
}
