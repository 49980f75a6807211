using strange.extensions.signal.impl;

/// <summary>
/// No payload: asks for the review panel after a level that should ask for one.
/// </summary>
public class ShowAskForReviewPanelSignal : Signal
{

}
