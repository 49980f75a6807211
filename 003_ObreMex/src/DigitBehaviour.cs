/*
 * Resets a digit object around its spawn and despawn messages. On spawn, every child tk2dSprite
 * becomes fully opaque. On despawn, the local scale returns to one and the position returns to
 * zero.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class DigitBehaviour : MonoBehaviour
{
    public void init()
    {
      
    }
    
    void OnSpawned()
    {
       immediatelySetAlphaToOne(this.transform);
    }

    void OnDespawned()
    {
        this.transform.localScale = Vector3.one;
            this.transform.localPosition = Vector3.zero;
    }
    
    void immediatelySetAlphaToOne(Transform transformToAdjust)
    {
        
        var sprites = transformToAdjust.GetComponentsInChildren<tk2dSprite>();
        foreach (tk2dSprite sprite in sprites)
        {
            // The colour is rebuilt with only alpha changed, so each sprite keeps its RGB tint.
            sprite.color = new Color(sprite.color.r, sprite.color.g,sprite.color.b,1);
        }
    }
}
