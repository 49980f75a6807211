/*
 * Signal with quantity, color, box id and pre-trip multiplier state for one box.
 */
using strange.extensions.signal.impl;

public class SingleBoxCollectAnimationStartDDDSignal : Signal<int, GameColors, IDBoxes, MultiplierModel> {}
