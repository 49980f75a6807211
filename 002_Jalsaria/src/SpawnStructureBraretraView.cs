/*
 * Sets goToggleeName to SPAWN_STRUCTURE_BRARETRA when its mediator calls Init.
 */
using strange.extensions.mediation.impl;

public class SpawnStructureBraretraView : ToggleeView
{
	public void Init ()
	{
		goToggleeName = GOToggleeName.SPAWN_STRUCTURE_BRARETRA;
	}
}
