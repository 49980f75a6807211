/*
 * Records the panel's starting X in Awake. On a right swipe, it fires the P2 animator trigger only
 * if the panel has since moved left of that start.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class PageSnappingOnHowToPlayPanelView : View
{
    private const float SecondPageBound = 90.0f;
    private const float ThirdPageBound = 180.0f;
    private const float FourthPageBound = 270.0f;
    
    private Animator anim;
    
    private float initialXPos;

    protected override void Awake()
    {
        base.Awake();
        anim = GetComponent<Animator>();

        initialXPos = transform.position.x;
    }

    public void swipeToRight()
    {
        if(initialXPos > transform.position.x)
            anim.SetTrigger("P2");
    }
}
