/*
 * Parameterless signal; BoardAnimatorMediator answers it with the going-up exit trigger.
 */
using strange.extensions.signal.impl;

public class BoardPositiveExitFromSceneDDDSignal : Signal {
}
