/*
 * Sets goToggleeName to ALL_SERPE_STUFF when its mediator calls init.
 */
using strange.extensions.mediation.impl;

public class AllSerpeStuffView : ToggleeView {
	public void init(){

		goToggleeName = GOToggleeName.ALL_SERPE_STUFF;
	}
}
