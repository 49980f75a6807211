/*
 * Strange signal carrying a character id and the animator trigger to fire.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class CharacterAnimatorTriggerSignal : Signal<IDCharacters,string> {
    
}
