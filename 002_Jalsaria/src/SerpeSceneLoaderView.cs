/*
 * Instantiates the SerpeGO prefab without keeping a reference to the instance, then invokes the
 * caller's callback synchronously.
 */
using System;
using UnityEngine;
using strange.extensions.context.impl;
using ObreMex;
using strange.extensions.pool.impl;
using strange.extensions.mediation.impl;

public class SerpeSceneLoaderView : View {
	public GameObject SerpeGO;

	public void LoadSerpe (Action serpeLoadedCallback) {
		Instantiate (SerpeGO);
		serpeLoadedCallback ();
	}
}
