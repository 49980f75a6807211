/*
 * Spawns a copy of the HighlighArrow resource prefab as a child of this object, at its world
 * position with unit scale; each call adds another instance.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class HighlightArrowPutterView : View {
    public void Init()
    {
    }

    public void PutHighlightArrow() {
        Transform manoTrans = Instantiate(Resources.Load<GameObject>("GP_Resos/HighlighArrow")).transform;
        manoTrans.SetParent(this.transform);
        manoTrans.position = this.transform.position;
        manoTrans.localScale = Vector3.one;
    }
}
