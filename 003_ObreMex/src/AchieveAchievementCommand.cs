/*
 * StrangeIoC command that takes the injected achievement id and passes it on by dispatching the
 * Android achievement signal.
 */
using strange.extensions.command.impl;

public class AchieveAchievementCommand : Command {

	[Inject]
	public IDAchievements idAchievement { get; set; }

	[Inject]
	public AchieveAchievement_iOS_Signal achieveAchievement_iOS_Signal { get; set; }

	[Inject]
	public AchieveAchievement_Android_Signal achieveAchievement_Android_Signal { get; set; }

	public override void Execute() {
		achieveAchievement_Android_Signal.Dispatch(idAchievement);
	}
}
