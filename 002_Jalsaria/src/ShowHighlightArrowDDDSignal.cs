/*
 * Carries the arrow's world position and direction, which the manager mediator passes unchanged to
 * its view.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class ShowHighlightArrowDDDSignal: Signal<Vector3, Direction> {
}
