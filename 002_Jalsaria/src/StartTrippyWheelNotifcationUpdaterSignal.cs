/*
 * Carries a TrippyWheelNotificationView, the same type the updater command injects.
 */
using strange.extensions.signal.impl;

public class StartTrippyWheelNotifcationUpdaterSignal : Signal<TrippyWheelNotificationView>
{
}
