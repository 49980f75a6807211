/*
 * Runs on StartSignal and forwards the selfie boss and the FlowComingFromGp flag from
 * IBraretraInfoModel through InitializeBraretraSelfieDDDSignal.
 */
using ObreMex.SuperInvoke;
using strange.extensions.command.impl;

public class DalravoStartCommand : Command {

	[Inject]
	public IBraretraInfoModel BraretraInfoModel { get; set; }
    [Inject]
    public InitializeBraretraSelfieDDDSignal InitializeBraretraSelfieDddSignal { get; set; }

	public override void Execute(){
        InitializeBraretraSelfieDddSignal.Dispatch (this.BraretraInfoModel.SelfieBoss, this.BraretraInfoModel.FlowComingFromGp);
	}
}	
