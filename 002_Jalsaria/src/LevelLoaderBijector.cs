/*
 * Each call creates a new BaseLevelContext for contextView and ignores levelNumber. The static
 * field holds only the latest context.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using ObreMex;

public static class LevelLoaderBijector{

	static IContext contex;

	public static int CurrentLevelPlaying = 0;

	public static IContext GetLevelContextFromLevelNumber(int levelNumber, strange.extensions.context.impl.ContextView contextView){
		
		contex = new BaseLevelContext (contextView);

		return contex;
	}
}
