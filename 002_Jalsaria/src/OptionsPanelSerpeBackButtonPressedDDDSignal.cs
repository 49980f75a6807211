/*
 * Parameterless signal; listeners receive no data with the dispatch.
 */
using strange.extensions.signal.impl;

public class OptionsPanelSerpeBackButtonPressedDDDSignal : Signal {}
