/*
 * Animates the currency display in and out, enabling its Canvas before the show animation and
 * disabling it 0.3 s after the hide animation is triggered.
 */
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;
using UnityEngine;

/// <summary>
/// See <see cref="EconomyInGpShowerMediator" />.
/// </summary>
public class EconomyInGpShowerView : View {
    private const float TIME4DISABLING_CANVAS_ECONOMY = .3f;

    private Animator animator;

    /// <summary>
    /// Keeps triggers from repeating: ShowIt and HideIt act only when this state actually changes.
    /// </summary>
    private bool isShowed;

    private EconomyInGpShowerCanvasSetup economyInGpShowerCanvasSetup;

    public void init() {
        isShowed     = false;
        animator     = GetComponent<Animator>();
        economyInGpShowerCanvasSetup = GetComponentInParent<EconomyInGpShowerCanvasSetup>();
    }

    public void ShowIt() {
        if (!isShowed) {
            economyInGpShowerCanvasSetup.EnableCanvas4Currency();
            animator.SetTrigger("ShowCurrency");
            isShowed = true;
        }
    }

    public void HideIt() {
        if (isShowed) {
            animator.SetTrigger("HideCurrency");
            isShowed = false;
            // If ShowIt runs within those 0.3 s, isShowed is true again and the canvas is left
            // enabled.
            SuperInvoke.Run(() => {
                if (!isShowed) {
                    economyInGpShowerCanvasSetup.DisableCanvas4Currency();
                }
            }, TIME4DISABLING_CANVAS_ECONOMY);
        }
    }
}
