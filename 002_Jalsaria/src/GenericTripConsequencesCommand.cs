/*
 * Empties the injected side: it unfills the side's boxes, then deletes all numes from that side.
 */
using strange.extensions.command.impl;

public class GenericTripConsequencesCommand : Command
{
	[Inject] public int sideTris{ get; set; }
	[Inject] public IMatrixBoxes matrixBoxes{ get; set; }
	[Inject] public IMatrixNumes matrixNumes{ get; set; }

	public override void Execute ()
	{
		matrixBoxes.unfillSide(sideTris);
		matrixNumes.deleteAllNumesFromSide(sideTris);
	}
}
