/*
 * Parameterless signal dispatched by FlowControllerView.fromMainScreenToSerpe.
 */
using strange.extensions.signal.impl;

public class FromMainScreenToSerpeOperationsSignal : Signal {}
