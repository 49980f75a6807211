/*
 * Parameterless signal; BoardAnimatorMediator answers it with the board enter trigger.
 */
using strange.extensions.signal.impl;

public class BoardEnterInSceneDDDSignal : Signal {
}
