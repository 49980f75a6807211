/*
 * Signal with no payload, sent when EBN is deactivated.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class ModifyNGCauseofEBNWasDeactivatedSignal : Signal{}
