/*
 * Shows a booster widget in one of three states, chosen from the booster's quantity, and leaves
 * the movement to subclasses. Init must run first: it sets the state to Disabled and hides both
 * the buy button and the usable element. OnQuantityUpdate refreshes the quantity display, then
 * picks Usable when the count is above zero and BuyButton otherwise, switching which child object
 * is active. Animations play only once EnterInScene has set enteredInScene. Before that, a state
 * change only swaps the active objects, and EnterInScene later plays the animation for whatever
 * state is current.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public abstract class BaseAddyElementManagerView : View
{
    public enum State
    {
        Disabled,
        Usable,
        BuyButton
    }

    public GameObject InvisibleBuyButton;
    public GameObject UsableElement;
    public QuantityIntTextUpdaterSprite QuantityUpdater;

    /// <summary>
    /// Init sets this to Disabled. Only OnQuantityUpdate moves it to Usable or BuyButton, and no
    /// method here sets it back to Disabled.
    /// </summary>
    private State currentState;

    /// <summary>
    /// Only Init sets this to false. After EnterInScene, every real state change plays its
    /// animation at once.
    /// </summary>
    private bool enteredInScene;

    [Inject]
    public PlaySoundFxDDDSignal playSoundFxDDDSignal { get; set; }
    
    public virtual void Init()
    {
        currentState = State.Disabled;
        InvisibleBuyButton.SetActive(false);
        UsableElement.SetActive(false);
        enteredInScene = false;
    }

    public void OnQuantityUpdate(int newQuantity)
    {
        QuantityUpdater.UpdateVisualQuantity(newQuantity);

        if (newQuantity > 0)
        {
            SetUsableState();
        }
        else
        {
            SetBuyButtonState();
        }
    }

    public void EnterInScene()
    {
        // If no quantity update has arrived yet, the state is still Disabled and falls to the
        // default branch, which only logs a warning. The flag below is set anyway.
        switch (currentState)
        {
            case State.Usable:
                DoUsableStateAnimation();
                break;
            case State.BuyButton:
                DoBuyButtonStateAnimation();
                break;
            default:
                Debug.LogWarning("L'enter in scene degli addy element arriva prima dell'inizializzazione");
                break;
        }

        enteredInScene = true;
    }
    
    public void ExitFromScene()
    {
        // Only the widget moves. currentState and enteredInScene stay as they are, so a later
        // quantity change still animates.
        DoDisabledStateAnimation();
    }

    private void SetUsableState()
    {
        // A second count on the same side of zero (for example 5, then 4) returns here without
        // doing anything, so the animation is not replayed.
        if (currentState != State.Usable)
        {
            currentState = State.Usable;
            
            InvisibleBuyButton.SetActive(false);
            UsableElement.SetActive(true);

            if (enteredInScene)
            {
                DoUsableStateAnimation();
            }
        }
    }

    private void SetBuyButtonState()
    {
        if (currentState != State.BuyButton)
        {
            currentState = State.BuyButton;       
            
            InvisibleBuyButton.SetActive(true);
            UsableElement.SetActive(false);

            if (enteredInScene)
            {
                DoBuyButtonStateAnimation();
            }            
        }
    }
    
    protected abstract void DoUsableStateAnimation();
    protected abstract void DoBuyButtonStateAnimation();
    protected abstract void DoDisabledStateAnimation();
    public abstract void DoOnTapFeedbackAnimation();
}
