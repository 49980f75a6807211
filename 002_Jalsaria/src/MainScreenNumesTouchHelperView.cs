/*
 * Names itself as the touch-helper toggle target and switches the Samantha and Ciuffetto 2D
 * colliders on or off together.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class MainScreenNumesTouchHelperView : ToggleeView 
{

	public Collider2D SamanthaCollider;
	public Collider2D CiuffettoCollider;

	public void init()
	{
		goToggleeName = GOToggleeName.MAINSCREEN_NUMES_TOUCH_HELPER;
	}
	public void activateThem()
	{
		SamanthaCollider.enabled = true;
		CiuffettoCollider.enabled = true;
	}

	public void deactivateThem()
	{
		SamanthaCollider.enabled = false;
		CiuffettoCollider.enabled = false;
	}


}
