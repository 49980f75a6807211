/*
 * Command that asks the injected lives model to remove one life.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class DecreaseLivesCommand : Command
{
    [Inject]
    public ILivesModel livesModel { get; set; }
	
	public override void Execute()
	{
	   livesModel.decreaseLives();
	}
}
