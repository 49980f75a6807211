/*
 * Payload-free signal that makes the notification updater command release itself.
 */
using strange.extensions.signal.impl;

public class StopTrippyWheelNotifcationUpdaterDDDSignal : Signal
{
}
