/*
 * Loads each simulation matrix with a clone of its live numes, freeze or boxes counterpart, then
 * points spawnRulesUtils at the simulation set so that rule checks and hits act on it. The
 * simulation matrices adopt the given arrays as they are.
 */
using strange.extensions.command.impl;

public class StartSimulationModeCommand : Command {
	[Inject]public IMatrixNumes matrixNumes{ get; set; }
	[Inject]public IMatrixFreeze matrixFreeze { get; set; }
	[Inject]public IMatrixBoxes matrixBoxes { get; set; }
	[Inject]public IMatrixNumesSimulation matrixNumesSimulation { get; set; }
	[Inject]public IMatrixFreezeSimulation matrixFreezeSimulation { get; set; }
	[Inject]public IMatrixBoxesSimulation matrixBoxesSimulation { get; set; }
	[Inject]public ISpawnRulesUtils spawnRulesUtils{ get; set; }

	public override void Execute() {
		matrixNumesSimulation.InitFromModelClone (matrixNumes.GetModelClone ());
		matrixFreezeSimulation.InitFromModelClone (matrixFreeze.GetModelClone ());
		matrixBoxesSimulation.InitFromModelClone (matrixBoxes.GetModelClone ());
		// Switching comes last so the rules never see a partly loaded simulation set.
		spawnRulesUtils.ChangeWorkingMatrix (matrixNumesSimulation, matrixFreezeSimulation, matrixBoxesSimulation);
	}
}
