/*
 * Points spawnRulesUtils back at its default matrices, ending simulation mode.
 */
using strange.extensions.command.impl;

public class StopSimulationModeCommand : Command {
	[Inject]public ISpawnRulesUtils spawnRulesUtils { get; set;}

	public override void Execute() {
		spawnRulesUtils.SetDefaultWorkingMatrix ();
	}
}
