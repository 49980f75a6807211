/*
 * Parameterless signal dispatched by FlowControllerView.fromSerpeToMainScreen.
 */
using strange.extensions.signal.impl;

public class FromSerpeToMainScreenOperationsSignal : Signal {}
