/*
 * Parameterless signal for leaving the selfie viewer through the Android back button.
 */
using strange.extensions.signal.impl;

public class BraretraViewerExitFromAndroidBackButtonDDDSignal : Signal{

}
