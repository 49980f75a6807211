/*
 * Carries the boss's remaining life fraction after each graphic hit.
 */
using strange.extensions.signal.impl;

public class BossLifePercentageChangedDDDSignal : Signal<float> {}
