/*
 * Loads the vignetta placeholder prefab from Resources and puts an instance under this view.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class VignettaPutterView : View {

	public VignettaPutterView()
	{

	}

	//* INIT

	public void Init()
	{
	}

	public void PutVignetteInScene()
	{
		GameObject vignettaGO = Resources.Load<GameObject>("GP_Resos/Vignetta_PH");
		Transform vignettaTransformInstantiated = GameObject.Instantiate(vignettaGO).transform;
		// By default SetParent keeps the world position, so the prefab's local position is saved
		// first and then restored.
		Vector3 actualPosition = vignettaTransformInstantiated.localPosition;
		vignettaTransformInstantiated.SetParent(this.transform);
		vignettaTransformInstantiated.localPosition = actualPosition;
		vignettaTransformInstantiated.localScale = Vector3.one;
	}

}
