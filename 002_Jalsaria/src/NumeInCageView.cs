/*
 * Runs the cage animator. Two seconds after Start it fires the Start trigger; otherwise it fires
 * whatever trigger it is given, or a random idle or exit trigger. It can also move every renderer
 * in BracciaGo to another sorting order.
 */
using System;
using UnityEngine;

using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;

public class NumeInCageView : View
{
    public Animator mainAnimator;

    public MeshRenderer[] BracciaGo;

    public void init()
    {
    }

    protected override void Start()
    {
        base.Start();
        PlayAnimator();
    }

    private void PlayAnimator()
    {
        SuperInvoke.Run(startTheAnimator, 2f);
    }

    private void startTheAnimator()
    {
        playThisStateOnAnimatorNow("Start");
    }

    public void SelectNextState()
    {
        // Random.Range with int arguments excludes the upper bound, so i runs from 0 to 3 and each
        // of the four triggers has an equal chance; the default case cannot be reached.
        int i = UnityEngine.Random.Range(0, 4);

        switch(i)
        {
            case 0:
                playThisStateOnAnimatorNow("IdleTypeA");
                break;
            case 1:
                playThisStateOnAnimatorNow("IdleTypeB");
                break;
            case 2:
                playThisStateOnAnimatorNow("WantToExit1");
                break;
            case 3:
                playThisStateOnAnimatorNow("WantToExit2");
                break;
            default:
                throw new Exception("No good triggers for numes in cage!");
        }
    }

    public void playThisStateOnAnimatorNow(string trigger)
    {
        mainAnimator.SetTrigger(trigger);
    }

    public void ChangeOrderInLayer(int orderInLayer)
    {
        for(int i = 0; i < BracciaGo.Length; i++)
            BracciaGo[i].sortingOrder = orderInLayer;
    }
}
