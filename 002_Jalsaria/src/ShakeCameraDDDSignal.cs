/*
 * Signal carrying the shake settings that CameraShakerMediator passes on to the view.
 */
using strange.extensions.signal.impl;

public class ShakeCameraDDDSignal : Signal<ShakeCameraConf> {
}
