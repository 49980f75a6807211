/*
 * Signal carrying a level number and that level's dynamic play info.
 */
using strange.extensions.signal.impl;

	public class StoreProgressesBecauseLevelPassedSignal : Signal<int, GPLevelDynamicInfo>
	{
		
	}
