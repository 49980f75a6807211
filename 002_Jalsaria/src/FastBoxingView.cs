/*
 * TargetBox is used only to match names. The Collider2D that gets toggled is the one on this
 * view's own GameObject, and Init caches it.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class FastBoxingView : View
{
    public GameObject TargetBox;

    private Collider2D colly;

    public void Init()
    {
        colly = GetComponent<Collider2D>();
    }

    public void ChangeColliderState(bool newState)
    {
        colly.enabled = newState;
    }
}
