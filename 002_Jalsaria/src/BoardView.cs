/*
 * A Strange view whose init is called by BoardMediator on registration.
 */
using UnityEngine;

public class BoardView : strange.extensions.mediation.impl.View 
{

	internal void init ()
	{

	}

}
