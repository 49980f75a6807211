/*
 * Carries a ShowManoTutorialTO whose start and destination positions the hand mediator forwards to
 * its view.
 */
using strange.extensions.signal.impl;
public class ShowManoTutorialDDDSignal: Signal<ShowManoTutorialTO> {
}
