/*
 * Strange signal that hands the level settings to pond initialization listeners.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class InitializePondsDDDSignal : Signal<ILevelSettings>
{ }
