/*
 * Signal that carries the NumeModel of the next generated nume.
 */
using strange.extensions.signal.impl;

public class NextNumeGeneratedDCDSignal : Signal<NumeModel>
{

}
