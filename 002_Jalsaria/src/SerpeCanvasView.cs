/*
 * Sets goToggleeName to SERPE_CANVAS when its mediator calls init.
 */
using strange.extensions.mediation.impl;

public class SerpeCanvasView : ToggleeView {
	public void init(){

		goToggleeName = GOToggleeName.SERPE_CANVAS;
	}
}
