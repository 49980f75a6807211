/*
 * Sets a sorting layer or order on every renderer of one kind under a transform, the transform
 * itself included. Each method covers one kind: MeshRenderer, the Renderer of each ParticleSystem,
 * SpriteRenderer, or tk2dSprite.
 */
using UnityEngine;

public class SortingLayerChanger : MonoBehaviour {

    public void ChangeAllSpriteSortingLayer(Transform go, string sortingLayer)
    {
        // GetComponentsInChildren skips inactive objects by default, so renderers on disabled
        // children keep their old layer.
        Renderer[] all_renderers = go.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer r in all_renderers)
        {
            r.sortingLayerName = sortingLayer;
        }
    }

    /// <summary>
    /// Sets the layer by its numeric ID rather than its name.
    /// </summary>
    public void ChangeAllSpriteSortingLayer(Transform go, int sortingLayerId) {
        Renderer[] all_renderers = go.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer r in all_renderers) {
            r.sortingLayerID = sortingLayerId;
        }
    }

    public void ChangeAllParticleSystemSortingLayer(Transform go, string sortingLayer)
    {
        ParticleSystem[] allRend = go.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem el in allRend)
        {
            // Each particle system's Renderer is fetched from the same GameObject and given the
            // layer.
            el.GetComponent<Renderer>().sortingLayerName = sortingLayer;
        }
    }


    public void ChangeAllSpriteRendererSortingLayer(Transform go, string sortingLayer)
    {
        SpriteRenderer[] allRend = go.GetComponentsInChildren<SpriteRenderer>();
        foreach(SpriteRenderer el in allRend)
        {
            el.GetComponent<SpriteRenderer>().sortingLayerName = sortingLayer;
        }
    }

    public void ChangeAllSpriteRendererSortingLayer(Transform go, int sortingLayerID) {
        SpriteRenderer[] allRend = go.GetComponentsInChildren<SpriteRenderer>();
        foreach (SpriteRenderer el in allRend) {
            el.GetComponent<SpriteRenderer>().sortingLayerID = sortingLayerID;
        }
    }

    /// <summary>
    /// Order is set through tk2dSprite.SortingOrder, so only tk2d sprites in the subtree change.
    /// </summary>
    public void ChangeAllSpriteOrderInLayer(Transform go, int orderInLayer) {
        tk2dSprite[] allTkSprites = go.GetComponentsInChildren<tk2dSprite>();
        foreach(tk2dSprite tkSprite in allTkSprites) {
            tkSprite.SortingOrder = orderInLayer;
        }
    }
}
