/*
 * On Awake, sets this object's Canvas camera to the one returned by CameraHelper.getCamera.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class SelfieCanvasSetter : View
{
	
	public void Init()
	{
	}
	
	protected override void Awake(){
		GetComponent<Canvas> ().worldCamera = CameraHelper.getCamera ();
	}
}
