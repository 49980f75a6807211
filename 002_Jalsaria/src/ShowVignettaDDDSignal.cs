/*
 * Declares a strange signal that carries a vignetta shape id and a text string.
 */
using strange.extensions.signal.impl;
using System;
using UnityEngine;

public class ShowVignettaDDDSignal : Signal<IDVignetta, String> {}
