/*
 * Extension letting any ITogglee test whether a broadcast name targets it; an unset NULL name
 * throws instead of returning false.
 */
using System;
using UnityEngine;

public static class ToggleeUtility
{
	public static bool amITheOne(this ITogglee toggle, GOToggleeName externalName){
		if(toggle.goToggleeName == GOToggleeName.NULL){
			throw new System.Exception("ToggleeName non settato. Prego settarlo nella componente chiamante.");
		}
		return toggle.goToggleeName == externalName;
	}

}
