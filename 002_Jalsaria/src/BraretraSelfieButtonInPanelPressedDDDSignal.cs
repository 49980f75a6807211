using strange.extensions.signal.impl;

/// <summary>
/// Carries the id of the character chosen for the selfie.
/// Carries the character whose selfie button was pressed.
/// </summary>
public class BraretraSelfieButtonInPanelPressedDDDSignal : Signal<IDCharacters>
{
}
