/*
 * Parameterless signal; BoardAnimatorMediator answers it with the ExitFromScene trigger.
 */
using strange.extensions.signal.impl;

public class BoardNegativeExitFromSceneDDDSignal : Signal {
}
