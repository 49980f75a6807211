/*
 * Signal carrying an IDCharacters, a Texture2D and a Vector2, in that order.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class EnterInBraretraViewerModeDDDSignal : Signal<IDCharacters, Texture2D, Vector2>
{
}
