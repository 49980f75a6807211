/*
 * Parameterless signal type named for showing the ask-lives panel.
 */
using strange.extensions.signal.impl;

public class ShowAskLivesPanelDynamicSignal : Signal {}
