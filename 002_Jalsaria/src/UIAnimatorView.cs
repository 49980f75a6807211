/*
 * Fires EnterInScene or ExitFromScene triggers on this object's Animator. The overloads that take
 * a name fire only on an exact match with the GameObject name. Awake caches the Animator, so the
 * component must be on this same object.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class UIAnimatorView : View
{
    Animator myAnimator;

    protected override void Awake()
    {
        base.Awake();
        myAnimator = GetComponent<Animator>();
    }


    public void init() {
    
    }

    public void enterInScene() {
        myAnimator.SetTrigger("EnterInScene");
    }

    public void enterInScene(string uiName) {

        // String equality here is ordinal and case-sensitive, so "MainMenu" does not match
        // "mainmenu".
        if (this.gameObject.name == uiName)
        {
            myAnimator.SetTrigger("EnterInScene");
        }
    }

    public void exitFromScene()
    {
        myAnimator.SetTrigger("ExitFromScene");
    }
    public void exitFromScene(string uiName)
    {
        if (this.gameObject.name == uiName)
        {
            myAnimator.SetTrigger("ExitFromScene");
        }
    }
}
