/*
 * Four parameterless Strange signals for the boss attack flow and for character speech.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class BossHasFinishedAttackDDDSignal : Signal { }
public class BossPowerThrownedDDDSignal : Signal { }
public class BossWantsToAttackDDDSignal : Signal { }
public class CharacterSpeakSignal : Signal { }
