/*
 * Carries a magic tool and a target box to request box highlighting.
 */
using strange.extensions.signal.impl;

public class HighLightTargetBoxesBoxesDDDSignal : Signal<IDMagicTools, IDBoxes>
{
}
