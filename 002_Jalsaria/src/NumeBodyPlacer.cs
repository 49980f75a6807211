/*
 * Tracks one colour-specific body instance as a child of this object, taken from the shared body
 * pool, which is looked up by name when first needed. PlaceBody first removes the current body,
 * optionally fading it out, then spawns the body for the requested colour. The new body either
 * fades in from zero alpha or is set straight to full alpha.
 */
using UnityEngine;
using ObreMex.SuperInvoke;
using PathologicalGames;
using DG.Tweening;

public class NumeBodyPlacer : MonoBehaviour {
    Transform spawnedBody;
    SpawnPool myBodySpawnPool;

    public void PlaceBody(GameColors colorToPlace, bool withFade = false, float fadeDuration = 1f) {
        // Despawning first keeps spawnedBody from being overwritten while an older body is still
        // spawned under this transform.
        TryDespawnBody(withFade, fadeDuration);
        TrySpawnNewBody(colorToPlace, withFade, fadeDuration);
    }

    void TrySpawnNewBody(GameColors colorToPlace, bool withFade, float fadeDuration) {
        string bodyGOName = GONamesBijector.getBodyGONameFromGameColor(colorToPlace);
        retakePoolIfNull();
        // The body is spawned at this object's position and parented to it; the colour decides
        // which prefab name is requested.
        spawnedBody = myBodySpawnPool.Spawn(bodyGOName, transform.position,
                                         Quaternion.Euler(Vector3.zero), transform);

        // With a fade, the body starts invisible and tweens to alpha 1 over fadeDuration;
        // otherwise alpha is set straight to 1.
        if (withFade) {
            var bodyTransform = spawnedBody;
            immediatelySetAlphaToZero(bodyTransform);
            fadeInNumeBody(bodyTransform, fadeDuration);
        } else {
            immediatelySetAlphaToOne(spawnedBody);
        }
        // The scale is reset to one, whatever scale the pooled instance carried.
        spawnedBody.localScale = Vector2.one;
    }

    public void TryDespawnBody(bool withFade = false, float fadeDuration = 1f) {
        // Nothing happens when no body is tracked, or when the pool no longer counts it as
        // spawned; in that case spawnedBody keeps its reference.
        if (spawnedBody != null) {
            retakePoolIfNull();
            if(myBodySpawnPool.IsSpawned(spawnedBody)) {
                if(withFade) {
                    // The reference is copied so the delayed steps act on the old body even after
                    // spawnedBody is cleared or replaced.
                    var oldSpawnedBody = spawnedBody;
                    var seq = SuperInvoke.CreateSequence();
                    seq.AddMethod(()=>fadeOutNumeBody(oldSpawnedBody, fadeDuration));
                    seq.AddMethod(()=>myBodySpawnPool.Despawn(oldSpawnedBody, myBodySpawnPool.transform), fadeDuration);
                    // Alpha is restored to 1 after the despawn, so the pooled body is opaque the
                    // next time it is spawned.
                    seq.AddMethod(()=>immediatelySetAlphaToOne(oldSpawnedBody));
                    seq.Run();

                } else {
                    myBodySpawnPool.Despawn(spawnedBody, myBodySpawnPool.transform);
                }
                // This is cleared at once, not after the fade, so PlaceBody can spawn the
                // replacement while the old body is still fading.
                spawnedBody = null;
            }
        }
    }

    void fadeOutNumeBody(Transform bodyToFadeOut, float fadeDuration) {
        SetFadeAlphaTo(bodyToFadeOut, 0, fadeDuration);
    }

    void fadeInNumeBody(Transform bodyToFadeIn, float fadeDuration) {
        SetFadeAlphaTo(bodyToFadeIn, 1, fadeDuration);
    }

    void immediatelySetAlphaToZero(Transform bodyToHide) {
        SetAlphaTo(bodyToHide, 0);
    }

    void immediatelySetAlphaToOne(Transform bodyToReset) {
        SetAlphaTo(bodyToReset, 1);
    }

    void SetFadeAlphaTo(Transform tranformToFadeAlpha, float alphaValue, float fadeDuration) {
        // All three tk2d sprite kinds are collected, so a body built from any mix of them fades
        // together.
        tk2dSprite[] renderers = tranformToFadeAlpha.GetComponentsInChildren<tk2dSprite>();
        tk2dClippedSprite[] clippedRenderers = tranformToFadeAlpha.GetComponentsInChildren<tk2dClippedSprite>();
        tk2dSlicedSprite[] slicedRenderers = tranformToFadeAlpha.GetComponentsInChildren<tk2dSlicedSprite>();

        for(int i = 0; i< renderers.Length; i++) {
            renderers[i].DOFade(alphaValue, fadeDuration);
        }

        for (int i = 0; i < clippedRenderers.Length; i++) {
            clippedRenderers[i].DOFade(alphaValue, fadeDuration);
        }

        for (int i = 0; i < slicedRenderers.Length; i++) {
            slicedRenderers[i].DOFade(alphaValue, fadeDuration);
        }
    }

    /// <summary>
    /// Only alpha changes; each sprite keeps its red, green and blue.
    /// </summary>
    void SetAlphaTo(Transform tranformToChangeAlpha, float alphaValue) {
        tk2dSprite[] renderers = tranformToChangeAlpha.GetComponentsInChildren<tk2dSprite>();
        tk2dClippedSprite[] clippedRenderers = tranformToChangeAlpha.GetComponentsInChildren<tk2dClippedSprite>();
        tk2dSlicedSprite[] slicedRenderers = tranformToChangeAlpha.GetComponentsInChildren<tk2dSlicedSprite>();

        for (int i = 0; i < renderers.Length; i++) {
            renderers[i].color = new Color(renderers[i].color.r, renderers[i].color.g, renderers[i].color.b, alphaValue);
        }

        for (int i = 0; i < clippedRenderers.Length; i++) {
            clippedRenderers[i].color = new Color(clippedRenderers[i].color.r, clippedRenderers[i].color.g, clippedRenderers[i].color.b, alphaValue);
        }

        for (int i = 0; i < slicedRenderers.Length; i++) {
            slicedRenderers[i].color = new Color(slicedRenderers[i].color.r, slicedRenderers[i].color.g, slicedRenderers[i].color.b, alphaValue);
        }
    }

    /// <summary>
    /// Unlike TryDespawnBody, there is no spawned-state check and no fade: alpha is reset and the
    /// body goes back to the pool immediately.
    /// </summary>
    public void DespawnBody() {
        retakePoolIfNull();
        immediatelySetAlphaToOne(spawnedBody);
        myBodySpawnPool.Despawn(spawnedBody, myBodySpawnPool.transform);
        spawnedBody = null;
    }

    void retakePoolIfNull() {
        if (myBodySpawnPool == null) {
            myBodySpawnPool = SpawnFinder.findSpanwPool("BodyNumesPond");
        }
    }
}
