/*
 * Parameterless signal that the gate model adds to its sequence once per nume to animate.
 */
using strange.extensions.signal.impl;
 
public class FC_AnimateNumeInGateDCDSignal : Signal
{

}
