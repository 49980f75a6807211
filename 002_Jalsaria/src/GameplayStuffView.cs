/*
 * Sets goToggleeName to GAMEPLAY_STUFF when its mediator calls init.
 */
using strange.extensions.mediation.impl;

public class GameplayStuffView : ToggleeView {

	public void init(){

		goToggleeName = GOToggleeName.GAMEPLAY_STUFF;
	}
}
