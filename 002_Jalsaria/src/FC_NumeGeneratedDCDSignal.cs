/*
 * Parameterless signal; dispatching it notifies each listener without passing data.
 */
using strange.extensions.signal.impl;
 
public class FC_NumeGeneratedDCDSignal : Signal
{
}
