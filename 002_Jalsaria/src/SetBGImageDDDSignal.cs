/*
 * Signal carrying the BGImage that BGImageControllerMediator forwards to its view.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class SetBGImageDDDSignal : Signal<BGImage> { }
