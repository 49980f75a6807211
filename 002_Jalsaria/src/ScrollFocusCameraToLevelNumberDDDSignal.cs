using UnityEngine;
using strange.extensions.signal.impl;

/// <summary>
/// Carries a level number to scroll toward, or -2 for current progress.
/// </summary>
public class ScrollFocusCameraToLevelNumberDDDSignal : Signal<int>
{
}
