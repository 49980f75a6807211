/*
 * Signal carrying one IDBoxes, the box whose firework to play. The board model dispatches it once
 * per firework step.
 */
using strange.extensions.signal.impl;
 
public class FC_AnimateNumeOnThisBoxDCDSignal : Signal<IDBoxes>
{

}
