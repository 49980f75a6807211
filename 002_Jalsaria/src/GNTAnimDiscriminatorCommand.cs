/*
 * Chooses the jump animation: dispatches JumpAnim4CNTSignal when gntModel.isTrippasticHappened is
 * true, and JumpAnimOnly4NumberTripSignal otherwise.
 */
using strange.extensions.command.impl;
public class GNTAnimDiscriminatorCommand : Command
{
	[Inject]
	public JumpAnim4CNTSignal cntNumeAnimationSignal { get; set; }

	[Inject]
	public JumpAnimOnly4NumberTripSignal jumpAnimOnlyNumberTripSignal { get; set; }


	[Inject]
	public IGNTModel gntModel { get; set; }

	public override void Execute()
	{
		if (gntModel.isTrippasticHappened())
			cntNumeAnimationSignal.Dispatch();
		else
			jumpAnimOnlyNumberTripSignal.Dispatch();
	}
}
