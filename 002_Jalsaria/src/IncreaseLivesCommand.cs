/*
 * Command that asks the injected lives model to add one life.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class IncreaseLivesCommand : Command
{
    [Inject]
    public ILivesModel livesModel { get; set; }
	
	public override void Execute()
	{
	   livesModel.increaseLives();
	}
}
