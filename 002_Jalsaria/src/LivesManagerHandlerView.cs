/*
 * Applies lives changes to the injected models; increase and decrease go straight to the lives
 * model.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class LivesManagerHandlerView : View
{
    [Inject]
    public ILivesModel livesModel { get; set; }
    [Inject]
    public ILiftLivesModel liftLivesModel { get; set; }

    public void Init()
    {
        
    }

    public void IncreaseLives()
    {
        livesModel.increaseLives();

    }

    public void DecreaseLives()
    {

        livesModel.decreaseLives();
    }

    public void LiftLivesPurchased()
    {
        // The lift is applied before refillLives, so the refill runs after the lift-lives model
        // has changed.
        liftLivesModel.LiftLives();
        livesModel.refillLives();
    }


}
