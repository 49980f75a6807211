/*
 * Signal with no payload.
 */
using strange.extensions.signal.impl;


/// <summary>
/// Signal carrying one IDCharacters value, which the command stores as SelfieBoss.
/// </summary>
public class FromSerpeToDalravoOperationSignal : Signal<IDCharacters>
{}
