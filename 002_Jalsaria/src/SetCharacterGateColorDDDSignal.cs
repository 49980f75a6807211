/*
 * A signal carrying one Color, which CharacterGateMediator applies to the kindly gate ring.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class SetCharacterGateColorDDDSignal : Signal<Color>{

}
