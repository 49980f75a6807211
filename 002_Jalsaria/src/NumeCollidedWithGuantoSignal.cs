/*
 * Carries the MovingNumeTO that NumeCollidedWithGuantoCommand injects.
 */
using strange.extensions.signal.impl;

public class NumeCollidedWithGuantoSignal : Signal<MovingNumeTO>
{
	
}
