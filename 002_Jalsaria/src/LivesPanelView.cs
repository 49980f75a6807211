/*
 * Drives the lives panel's look from a lives count and a state, handing every visual change to a
 * LivesPanelVisualModeSetter on the same object. OnSpawned must run before the other public
 * methods, because it fetches that setter and the animator controller they use. setUpPanel stores
 * the state and picks one of three layouts. OnTimeUpdate writes the timer only outside the full
 * state, and a refill plays a particle burst and switches to the full layout.
 */
using System;
using UnityEngine;


public class LivesPanelView : strange.extensions.mediation.impl.View
{
    [Inject]
    public ILivesModel livesModel { get; set; }


    private GeneralPanelAnimatorController gpac;

    /// <summary>
    /// Fetched in OnSpawned; null until then.
    /// </summary>
    private LivesPanelVisualModeSetter livesPanelVisualModeSetter;

    private string currentTime;

    /// <summary>
    /// Written only by setUpPanel; OnTimeUpdate reads it to decide whether the timer text is shown.
    /// </summary>
    private LivesStateID livesState;
    
    /// <summary>
    /// In the full-lives state the description is larger and lower (scale 0.15, y -3); the other
    /// two states use scale 0.13 at y 0.
    /// </summary>
    private Vector3 DESC_TEXT_GO_SCALE_FULL_LIVES = new Vector3(0.15f, 0.15f, 0.15f);
    private Vector3 DESC_TEXT_Y_POS_FULL_LIVES = new Vector3(0, -3f, 0);

    private Vector3 DESC_TEXT_GO_SCALE_not_FULL_LIVES = new Vector3(0.13f, 0.13f, 0.13f);
    private Vector3 DESC_TEXT_Y_POS_not_FULL_LIVES = new Vector3(0, 0f, 0);

    /// <summary>
    /// Called by the mediator on register; it performs no work.
    /// </summary>
    public void init()
    {
       
    }

    public void setUpPanel(int livesQuantity, LivesStateID livesState)
    {
        this.livesState = livesState;
        // The number is updated before the switch, so it changes even for a state that no case
        // matches.
        livesPanelVisualModeSetter.UpdateLivesNumberValue(livesQuantity);
        switch (livesState)
        {
            case LivesStateID.FULL_LIVES:
                VisualState4FullLives();
                break;
            case LivesStateID.IN_BETWEEN_FULL_AND_EMPTY_LIVES:
                VisualState4InBetweenFullAndEmptyLives();
                break;
            case LivesStateID.EMPTY_LIVES:
                VisualState4EmptyLives();
                break;
        }
    }

    public void OnSpawned()
    {
        livesPanelVisualModeSetter = GetComponent<LivesPanelVisualModeSetter>();
        gpac = GetComponent<GeneralPanelAnimatorController>();
        livesPanelVisualModeSetter.ResetLiftLivesButton();
        livesPanelVisualModeSetter.AnimateLiftLivesButton();
    }

    public void exitGoingBottomNow()
    {
        gpac.exitFromScene(AnimatorTriggers.PanelDirections.Down);
    }

    public void OnTimeUpdate(string newTime)
    {
        // In the full state the timer was blanked by VisualState4FullLives, and this check keeps
        // it blank.
        if (livesState != LivesStateID.FULL_LIVES)
        {
            livesPanelVisualModeSetter.SetTime(newTime);    
        }
    }

    public void OnRefillLives()
    {
        livesPanelVisualModeSetter.StartHeartsParticleExplosion();
        VisualState4FullLives();
    }



    public void OnLivesQuantityChanged(int newLivesQuantity)
    {
        // The state is read from the model at this moment rather than derived from the new count.
        setUpPanel(newLivesQuantity, livesModel.getLivesState());
    }

    private void VisualState4FullLives()
    {
        livesPanelVisualModeSetter.UpdateFullHeartVisibility(true);
        livesPanelVisualModeSetter.UpdateBrokenHeartVisibility(false);
        livesPanelVisualModeSetter.PlayLittleExplosion();
        livesPanelVisualModeSetter.EnableFullLivesParticleSystem();
        livesPanelVisualModeSetter.SetHappyNumes();
        livesPanelVisualModeSetter.SetDescriptionText(I2.Loc.ScriptLocalization.Get("Panels/CommonPanels/LivesPanel/FullLivesDescription"));
        livesPanelVisualModeSetter.SetDescriptionTextScale(DESC_TEXT_GO_SCALE_FULL_LIVES, DESC_TEXT_Y_POS_FULL_LIVES);
        // Clears the timer; while livesState is FULL_LIVES, OnTimeUpdate skips further writes.
        livesPanelVisualModeSetter.SetTime(String.Empty);
        livesPanelVisualModeSetter.SetPanelToMinimized();
        livesPanelVisualModeSetter.UpdateRefillButtonVisibility(false);
        livesPanelVisualModeSetter.UpdateVideoButtonVisibility(false);
    }

    private void VisualState4InBetweenFullAndEmptyLives()
    {
        livesPanelVisualModeSetter.UpdateFullHeartVisibility(true);
        livesPanelVisualModeSetter.UpdateBrokenHeartVisibility(false);
        livesPanelVisualModeSetter.SetPanelToMaximized();
        livesPanelVisualModeSetter.PlayLittleExplosion();
        livesPanelVisualModeSetter.EnableNormalParticleSystem();
        livesPanelVisualModeSetter.SetNormalNumes();
        livesPanelVisualModeSetter.SetDescriptionText(I2.Loc.ScriptLocalization.Get("Panels/CommonPanels/LivesPanel/StandardDescription"));
        livesPanelVisualModeSetter.SetDescriptionTextScale(DESC_TEXT_GO_SCALE_not_FULL_LIVES, DESC_TEXT_Y_POS_not_FULL_LIVES);

        // The video button shows only when a rewarded video is available; otherwise the panel is
        // maximized again and the button hidden. The refill button shows in both branches.
        if (RewardedVideosManager.IsVideoAvailable())
        {
            livesPanelVisualModeSetter.UpdateVideoButtonVisibility(true);
        }
        else
        {
            livesPanelVisualModeSetter.SetPanelToMaximized();
            livesPanelVisualModeSetter.UpdateVideoButtonVisibility(false);
        }

        livesPanelVisualModeSetter.UpdateRefillButtonVisibility(true);
    }

    private void VisualState4EmptyLives()
    {
        // Empty lives switch to the broken heart and stop all particles, and unlike the other two
        // states no little explosion is played.
        livesPanelVisualModeSetter.UpdateFullHeartVisibility(false);
        livesPanelVisualModeSetter.UpdateBrokenHeartVisibility(true);
        livesPanelVisualModeSetter.DisableAllParticles();
        livesPanelVisualModeSetter.SetSadNumes();
        livesPanelVisualModeSetter.SetDescriptionText(I2.Loc.ScriptLocalization.Get("Panels/CommonPanels/LivesPanel/StandardDescription"));
        livesPanelVisualModeSetter.SetDescriptionTextScale(DESC_TEXT_GO_SCALE_not_FULL_LIVES, DESC_TEXT_Y_POS_not_FULL_LIVES);

        if (RewardedVideosManager.IsVideoAvailable())
        {
            livesPanelVisualModeSetter.UpdateVideoButtonVisibility(true);
        }
        else
        {
            livesPanelVisualModeSetter.SetPanelToMaximized();
            livesPanelVisualModeSetter.UpdateVideoButtonVisibility(false);
        }

        livesPanelVisualModeSetter.UpdateRefillButtonVisibility(true);
    }
}
