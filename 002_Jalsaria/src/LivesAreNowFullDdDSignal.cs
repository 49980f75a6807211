/*
 * Empty signal that stops the lives timer and shows the full-lives label text.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class LivesAreNowFullDdDSignal : Signal
{

}
