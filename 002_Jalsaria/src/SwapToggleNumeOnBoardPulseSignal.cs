using strange.extensions.signal.impl;

/// <summary>
/// Signal that carries the swap box id and the on/off flag for the pulse command.
/// </summary>
public class SwapToggleNumeOnBoardPulseSignal: Signal<IDBoxes, bool>{	
}
