/*
 * The mediator calls the view's empty init on registration. On spawn, the view makes every child
 * tk2d sprite fully opaque. On despawn, it resets the transform to unit scale at the parent's
 * origin.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class ColorNumeMediator : Mediator
{
    [Inject]
    public ColorNumeView colorNumeView { get; set; }

    public override void OnRegister()
    {
        colorNumeView.init();
    }

    public override void OnRemove()
    {
    }
}

public class ColorNumeView : View
{
    tk2dSprite[] childrenSprites;

    public void init()
    {
    }

    void OnSpawned()
    {
        // Refilled on every spawn; the alpha pass below reads only this array.
        childrenSprites = GetComponentsInChildren<tk2dSprite>();
        immediatelySetAlphaToOne();
    }

    void OnDespawned()
    {
        this.transform.localScale = Vector3.one;
        this.transform.localPosition = Vector3.zero;
    }
    private void immediatelySetAlphaToOne()
    {
        for(int i = 0; i < childrenSprites.Length; ++i)
        {
            // Copies RGB unchanged and forces alpha to 1, undoing any fade left from a previous
            // use.
            childrenSprites[i].color = new Color(childrenSprites[i].color.r, childrenSprites[i].color.g, childrenSprites[i].color.b, 1);
        }
    }
}
