/*
 * Parameterless Strange signal that adds no members of its own.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class ShowDalravoPanelSignal : Signal {
	public ShowDalravoPanelSignal ()
	{
	}

}
