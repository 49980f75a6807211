using strange.extensions.signal.impl;

/// <summary>
/// Carries the character whose selfie button was pressed.
/// </summary>
public partial class BraretraSelfieButtonInPanelPressedDDDSignal : Signal<IDCharacters> { }
