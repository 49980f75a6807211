/*
 * Command that asks the injected lives model to refill lives to the maximum.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class RefillLivesCommand : Command
{
    [Inject]
    public ILivesModel livesModel { get; set; }
	
	public override void Execute()
	{
	   livesModel.refillLives();
	}
}
