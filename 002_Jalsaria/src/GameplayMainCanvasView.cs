/*
 * Sets goToggleeName to GAMEPLAY_MAIN_CANVAS when its mediator calls init.
 */
using strange.extensions.mediation.impl;

public class GameplayMainCanvasView : ToggleeView {
	public void init(){

		goToggleeName = GOToggleeName.GAMEPLAY_MAIN_CANVAS;
	}
}
