/*
 * Sets goToggleeName to SPAWN_STRUCTURE_SERPE when its mediator calls init.
 */
using strange.extensions.mediation.impl;

public class SpawnStructureSerpeView : ToggleeView {

	public void init(){
		goToggleeName = GOToggleeName.SPAWN_STRUCTURE_SERPE;
	}
}
