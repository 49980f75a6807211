/*
 * Maps a tool id to the injected int signal that carries that tool's updated quantity, so a caller
 * holding only an id, such as BoosterQuantityMediator, can subscribe to the right signal. Nine ids
 * have a signal, and any other id throws.
 */
using System;
using strange.extensions.signal.impl;
using UnityEngine;


public class QuantityUpdatedSignalBijector : IQuantityUpdatedSignalBijector
{
    [Inject]
    public PaintbrushQuantityUpdatedDDDSignal paintbrushQuantityUpdatedDddSignal   { get; set; }
    
    [Inject]
    public DiceQuantityUpdatedDDDSignal diceQuantityUpdatedDddSignal   { get; set; }
    
    [Inject]
    public SuperPaintbrushQuantityUpdatedDDDSignal superPaintbrushQuantityUpdatedDddSignal   { get; set; }

    [Inject]
    public SuperDiceQuantityUpdatedDDDSignal superDiceQuantityUpdatedDddSignal   { get; set; }
    
    [Inject]
    public BalloonQuantityUpdatedDDDSignal balloonQuantityUpdatedDddSignal   { get; set; }
    
    [Inject]
    public HotAirBalloonQuantityUpdatedDDDSignal hotAirBalloonQuantityUpdatedDddSignal { get; set; }
    
    [Inject]
    public BoomerangQuantityUpdatedDDDSignal boomerangQuantityUpdatedDddSignal   { get; set; }
    
    [Inject]
    public ClawQuantityUpdatedDDDSignal clawQuantityUpdatedDddSignal   { get; set; }
    
    [Inject]
    public SwapperQuantityUpdatedDDDSignal swapperQuantityUpdatedDddSignal   { get; set; }

   
    /// <summary>
    /// Returns the stored signal itself, not a copy, so the caller's AddListener and RemoveListener
    /// act on the injected instance that dispatchers also use.
    /// </summary>
    public Signal<int> GetQuantityUpdatedSpecificSignal(IDMagicTools mt)
    {
      
        Signal<int> selectedSpecificSignal;
        switch (mt)
        {
            case IDMagicTools.PAINTBRUSH:              
                // Example: a counter view whose MtUpdateSignalToListen is PAINTBRUSH gets
                // paintbrushQuantityUpdatedDddSignal, and every int dispatched on that signal
                // reaches the view.
                selectedSpecificSignal = paintbrushQuantityUpdatedDddSignal;
                break;

            case IDMagicTools.DICE:
                selectedSpecificSignal = diceQuantityUpdatedDddSignal;
                break;

            case IDMagicTools.SUPER_PAINTBRUSH:              
                selectedSpecificSignal = superPaintbrushQuantityUpdatedDddSignal;
                break;

            case IDMagicTools.SUPER_DICE:
                selectedSpecificSignal = superDiceQuantityUpdatedDddSignal;
                break;

            case IDMagicTools.BALLOON:
                selectedSpecificSignal = balloonQuantityUpdatedDddSignal;
                break;
            case IDMagicTools.HOT_AIR_BALLOON:
                selectedSpecificSignal = hotAirBalloonQuantityUpdatedDddSignal;
                break;
            case IDMagicTools.BOOMERANG:
                selectedSpecificSignal = boomerangQuantityUpdatedDddSignal;
                break;
            case IDMagicTools.CLAW:
                selectedSpecificSignal = clawQuantityUpdatedDddSignal;
                break;
            case IDMagicTools.SWAPPER:
                selectedSpecificSignal = swapperQuantityUpdatedDddSignal;
                break;
         
            default:
                // Raised for NONE, FREEZE_LAV or any id without a case above, which makes the
                // calling mediator's OnRegister fail before it subscribes.
                throw new Exception("Invalid Quantity Update Signal request. Controlla i QuantityGo dei boosters");

        }

        return selectedSpecificSignal;
    }
}
