/*
 * Signal with no payload, sent when EBN is activated.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class ModifyNGCauseofEBNWasActivatedSignal : Signal{}
