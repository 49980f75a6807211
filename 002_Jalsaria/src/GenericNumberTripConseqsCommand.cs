/*
 * Command that receives, through injection, the TripInfoTO of a number or combined trip.
 */
using strange.extensions.command.impl;

public class GenericNumberTripConseqsCommand : Command
{
	[Inject] public TripInfoTO tripInfoTO { get; set; }
	
	[PostConstruct]
	public void postConstructor(){
		getTrisInfo();
	}
	
	public override void Execute ()
	{
	}

	private void getTrisInfo(){

	}
}
