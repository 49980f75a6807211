/*
 * Parameterless signal that HighlightArrowManagerMediator answers by hiding the highlight arrow.
 */
using strange.extensions.signal.impl;

public class HideHighlightArrowDDDSignal : Signal {
}
