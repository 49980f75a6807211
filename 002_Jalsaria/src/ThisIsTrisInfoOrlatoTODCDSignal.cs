/*
 * Carries the after-snapshot TripInfoTO for every trip type; TripSoundPlayerMediator plays a sound
 * from it.
 */
using strange.extensions.signal.impl;


public class ThisIsTrisInfoOrlatoTODCDSignal : Signal<TripInfoTO>{

}
