/*
 * Carries the level number whose friend scores should be shown.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class ShowFriendsScoreFooterSignal : Signal<int>
{
}
