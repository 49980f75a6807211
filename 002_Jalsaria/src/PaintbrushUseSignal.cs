using strange.extensions.signal.impl;

/// <summary>
/// Board-use counterpart of the gate signal, with the same payload.
/// </summary>
public class PaintbrushUseSignal:Signal<MovingMT_TO, PaintbrushMediator>
{
	public PaintbrushUseSignal ()
	{
	}
}
