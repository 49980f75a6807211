/*
 * Command that asks the injected lives model to resend its current count and state.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class UpdateLivesVisualStatePleaseCommand : Command
{
    [Inject]
    public ILivesModel livesModel { get; set; }
	
	public override void Execute()
	{
	   livesModel.sendInitialStateToView();
	}
}
