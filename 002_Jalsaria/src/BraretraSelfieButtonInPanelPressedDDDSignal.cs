using strange.extensions.signal.impl;

/// <summary>
/// Carries the id of the character chosen for the selfie.
/// </summary>
public partial class BraretraSelfieButtonInPanelPressedDDDSignal : Signal<IDCharacters>
{
}
