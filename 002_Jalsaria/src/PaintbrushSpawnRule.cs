/*
 * Decides if a paintbrush may spawn: some side must hold at least two numes that are not all
 * frozen.
 */
using strange.extensions.injector.api;

public class PaintbrushSpawnRule : IMTSpawnRule, IPaintbrushSpawnRule
{
	public PaintbrushSpawnRule ()
	{
	}

	[Inject]
	public ISpawnRulesUtils spawnRulesUtils {
		get;
		set;
	}

	public bool IsSpawnable (){
		return spawnRulesUtils.ThereAreAtLeastTwoNumesInOneSideNotAllFreezed ();
	}
}
