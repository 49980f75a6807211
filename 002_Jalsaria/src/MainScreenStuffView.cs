/*
 * Sets goToggleeName to MAIN_SCREEN_ADDITIONAL_VIEWS when its mediator calls init.
 */
using strange.extensions.mediation.impl;

public class MainScreenStuffView : ToggleeView {

	public void init(){

		goToggleeName = GOToggleeName.MAIN_SCREEN_ADDITIONAL_VIEWS;
	}
}
