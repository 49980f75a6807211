/*
 * Changes the height of the sliced sprite on this object while keeping its width, either at once
 * or tweened.
 */
using UnityEngine;
using DG.Tweening;

[RequireComponent(typeof(tk2dSlicedSprite))]
public class PanelResizer : MonoBehaviour {

    const float PANEL_RESIZING_DEFAULT_ANIM_DURATION = 0.5f;

    private tk2dSlicedSprite backgroundSprite;

    void Awake() {
        backgroundSprite = GetComponent<tk2dSlicedSprite>();
    }

	public void Resize(float newHeight) {
        backgroundSprite.dimensions = new Vector2(backgroundSprite.dimensions.x, newHeight);
    }

    public void ResizeAnimated(float newHeight, float animationDuration = PANEL_RESIZING_DEFAULT_ANIM_DURATION)
    {
        // DOTween runs a float from the current height to newHeight over the duration with an
        // OutExpo ease and passes each value to Resize.
        DOVirtual.Float(backgroundSprite.dimensions.y, newHeight, animationDuration, Resize).SetEase(Ease.OutExpo);
    }
}
