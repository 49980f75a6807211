/*
 * Sets goToggleeName to SPAWN_STRUCTURE_GP when its mediator calls init.
 */
using strange.extensions.mediation.impl;

public class SpawnStructureGPView : ToggleeView {
	public void init(){
		goToggleeName = GOToggleeName.SPAWN_STRUCTURE_GP;
	}
}
