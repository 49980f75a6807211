/*
 * Parameterless signal that DispatchBoostersQuantityCommand fires after asking every booster model
 * for its quantity.
 */
using strange.extensions.signal.impl;
public class BoostersQuantityInitializedDDDSignal : Signal{}
