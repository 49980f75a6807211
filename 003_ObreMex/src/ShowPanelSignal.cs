/*
 * StrangeIoC signal that carries one string when dispatched.
 */
using strange.extensions.signal.impl;

public class ShowPanelSignal : Signal<string>
{	
	public ShowPanelSignal()
	{}
}
