/*
 * Signal with no payload, for the after-jump-animation step.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class ModifyNGAfterJumpAnimSignal : Signal{}
