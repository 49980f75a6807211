using strange.extensions.signal.impl;

/// <summary>
/// BraretraPreviewImageMediator listens for this and refreshes its view.
/// </summary>
public class UpdateBraretraSelfiePanelDDDSignal : Signal
{
}
