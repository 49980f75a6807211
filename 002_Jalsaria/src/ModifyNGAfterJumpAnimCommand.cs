/*
 * Puts the generator back on the model's real tape, rewound to its first position. It then
 * deactivates the model, which clears its per-move counters.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.extensions.context.impl;
using strange.extensions.command.impl;

public class ModifyNGAfterJumpAnimCommand : Command {

	[Inject] public IGNTModel gntModel {get;set;}
	[Inject] public INumbaGenerator numbaGenerator { get; set; }

	public override void Execute () {
		INastro noGNTNastro = gntModel.getRealNastro ();
		// Rewinding before handing the tape over makes the generator start from index 0.
		noGNTNastro.resetPivot ();
		numbaGenerator.setNastro (noGNTNastro);
		gntModel.deactivateIt ();
	}
	
}
