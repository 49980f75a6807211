/*
 * Signal carrying the IDBoosterInGp that ShowDynamicBoosterBuyPanelCommand injects.
 */
using strange.extensions.signal.impl;

namespace GamePushing {

    public class ShowDynamicBoosterBuyPanelSignal : Signal<IDBoosterInGp>
	{
	}	

}
