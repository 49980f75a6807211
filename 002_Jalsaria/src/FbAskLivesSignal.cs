/*
 * Signal whose single payload is a list of FbUser recipients.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class FbAskLivesSignal : Signal<List<FbUser>>
{
}
