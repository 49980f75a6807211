/*
 * Spawns the TutManoGO resource prefab as a child of this object at its world position, with unit
 * scale and zero local rotation; each call adds another instance.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class ManoTutorialPutterView : View {
    public void Init()
    {
    }

    public void SetMano() {
        Transform manoTrans = Instantiate(Resources.Load<GameObject>("GP_Resos/TutManoGO")).transform;
        manoTrans.SetParent(this.transform);
        manoTrans.position = this.transform.position;
        manoTrans.localScale = Vector3.one;
        manoTrans.localRotation = Quaternion.Euler(0, 0, 0);
    }
}
