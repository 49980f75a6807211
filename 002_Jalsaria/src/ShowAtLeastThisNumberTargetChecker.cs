/*
 * Decides the "reach at least this number" goal. The goal must still be open, some number in the
 * active sequence must reach the target, and the gate must qualify too. The sequence comes from
 * the GNT model while a GNT is happening, otherwise from the number generator. On success it
 * achieves the goal and dispatches a signal that disallows MTs for one move.
 */
using UnityEngine;


public class ShowAtLeastThisNumberTargetChecker : IChecker, ITargetChecker, IShowAstLeastThisNumberTargetChecker {

    private const int MOVES_TO_DEALLOW_MTs = 1;

    [Inject]
    public IShowAtLeastThisNumberTargetModel showAtLeastThisNumberTargetModel {
        get;
        set;
    }

    [Inject]
    public INumbaGenerator numbaGenerator {
        get;
        set;
    }

    [Inject]
    public IGNTModel gntModel {
        get;
        set;
    }

    [Inject]
    public IGateModel gateModel {
        get;
        set;
    }

    [Inject]
    public DeAllowMTsForTheseMovesDCDSignal deAllowMTsForTheseMovesDcdSignal {
        get;
        set;
    }

	public ShowAtLeastThisNumberTargetChecker(){
	}

	public  bool check(){
        bool result = showAtLeastThisNumberTargetModel.IsTargetAchieved();
        // && short-circuits, so the gate check, which may call simulateGetNextNumberOnlyOnce, runs
        // only after the sequence check passes.
        if (!result && IsNumberTorReachInSequence() && IsNumbertToReachInGate()) {
				showAtLeastThisNumberTargetModel.AchieveTarget ();
				result = true;
            deAllowMTsForTheseMovesDcdSignal.Dispatch (MOVES_TO_DEALLOW_MTs);
		}


        return result;
	}

	private bool IsNumberTorReachInSequence(){
		bool result = false;
		int numberToReach = showAtLeastThisNumberTargetModel.GetNumberToReach ();
		int[] nastro;
		if (gntModel.isGNTHappening ()) {
			nastro = gntModel.getRealNastro().getSequence ();
		} else {
			nastro = numbaGenerator.getNastro ().getSequence ();
		}

		// The loop ends at the first entry >= the target; for example, a sequence of 2, 5, 3
		// against 4 stops at 5.
		for (int index = 0; index < nastro.Length && !result; index++) {
			if(nastro[index] >= numberToReach){
				result = true;
			}
		}

		return result;
	}

	private bool IsNumbertToReachInGate(){
		bool result = false;
		if (gateModel.isThereNume ()) {
			NumeModel nume= gateModel.getNume ();
			if(nume.Number >= showAtLeastThisNumberTargetModel.GetNumberToReach ()){result = true;}
		} else if (gateModel.isGateEmpty ()) {
			int genNumberToFillFate = numbaGenerator.simulateGetNextNumberOnlyOnce ();
			if (genNumberToFillFate >= showAtLeastThisNumberTargetModel.GetNumberToReach ()) {
				result = true;
			}
		}
		// During a GNT the gate check also passes when the real sequence's maximum reaches the
		// target, whatever the gate holds.
		if (gntModel.isGNTHappening () &&
		   gntModel.getRealNastro().getMaxNumberInSequence() >=
		   showAtLeastThisNumberTargetModel.GetNumberToReach ()) {
				result = true;
		}
		return result;
	}
}
