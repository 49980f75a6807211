/*
 * Carries the level info and earned coins that ShowLevelPassedPanelDynamicCommand injects.
 */
using strange.extensions.signal.impl;

namespace GamePushing {

	public class ShowLevelPassedPanelDynamicSignal : Signal<GPLevelDynamicInfo, GPEarnedCoinsTO>
	{
	}

}
