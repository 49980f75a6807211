/*
 * Lays out the lives panel for one of three lives states by calling the visual mode setter on the
 * same object. setUpPanel is called directly or from OnLivesQuantityChanged with the state read
 * from the lives model; it stores the state, redraws the count and applies the full, in-between or
 * empty visuals. OnSpawned must run before any other method, because it fetches the setter and
 * animator components and restarts the falling heart; until then both references are null.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using I2.Loc;

public class LivesPanel_FB_View : View {

	private GeneralPanelAnimatorController gpac;

	private LivesPanel_FB_VisualModeSetter livesPanel_FB_VisualModeSetter;

	[Inject]
	public ILivesModel livesModel {
		get;
		set;
	}

	/// <summary>
	/// Full lives show a slightly larger description 3 units lower; the other states use scale 0.13
	/// at the local origin.
	/// </summary>
	private Vector3 DESC_TEXT_GO_SCALE_FULL_LIVES = new Vector3(0.15f,0.15f,0.15f);

	private Vector3 DESC_TEXT_Y_POS_FULL_LIVES = new Vector3 (0f, -3f, 0f);

	private Vector3 DESC_TEXT_GO_SCALE_not_FULL_LIVES = new Vector3(0.13f,0.13f,0.13f);

	private Vector3 DESC_TEXT_Y_POS_not_FULL_LIVES = new Vector3 (0f, 0f, 0f);

	private string currentTime;
	/// <summary>
	/// Last state passed to setUpPanel; OnTimeUpdate reads it to leave the timer text alone at full
	/// lives.
	/// </summary>
	private LivesStateID livesState;

	public void setUpPanel(int livesQuantity, LivesStateID livesState){

		this.livesState = livesState;

		livesPanel_FB_VisualModeSetter.UpdateLivesNumberValue (livesQuantity);

		switch (livesState) {
		case LivesStateID.FULL_LIVES:
			VisualState4FullLives ();
			break;

		case LivesStateID.IN_BETWEEN_FULL_AND_EMPTY_LIVES:
			VisualState4InBetweenFullAndEmptyLives ();
			break;

		case LivesStateID.EMPTY_LIVES:
			VisualState4EmptyLives ();
			break;
		}
	}


	public void OnSpawned()
	{
		livesPanel_FB_VisualModeSetter = GetComponent<LivesPanel_FB_VisualModeSetter>();
		gpac = GetComponent<GeneralPanelAnimatorController>();
		// Resetting before animating puts the heart back at its start position before physics
		// takes over.
		livesPanel_FB_VisualModeSetter.ResetLiftLivesButton ();
		livesPanel_FB_VisualModeSetter.AnimateLiftLivesButton ();
	}	

	public void exitGoingBottomNow(){
		gpac.exitFromScene(AnimatorTriggers.PanelDirections.BOTTOM);
	}

	public void OnTimeUpdate(string newTime){
		// At full lives the time text stays as VisualState4FullLives left it, which is empty.
		if (livesState != LivesStateID.FULL_LIVES) {
			livesPanel_FB_VisualModeSetter.SetTime (newTime);
		}
	}

	/// <summary>
	/// Plays the hearts burst and switches to full-lives visuals without going through setUpPanel,
	/// so the drawn count is not changed here.
	/// </summary>
	public void OnRefillLives(){
		livesPanel_FB_VisualModeSetter.StartHeartsParticleExplosion ();	
		VisualState4FullLives ();	
	}


	public void OnLivesQuantityChanged(int newLivesQuantity){

		setUpPanel (newLivesQuantity, livesModel.getLivesState());
	}

	/// <summary>
	/// Full lives mean a minimized panel, no refill button, a cleared timer, full-lives particles,
	/// and happy characters that appear 0.3 s later.
	/// </summary>
	private void VisualState4FullLives(){
		livesPanel_FB_VisualModeSetter.UpdateFullHeartVisibility (true);
		livesPanel_FB_VisualModeSetter.UpdateBrokenHeartVisibility (false);

		livesPanel_FB_VisualModeSetter.PlayLittleExplosion ();
		livesPanel_FB_VisualModeSetter.EnableFullLivesParticleSystem ();

		livesPanel_FB_VisualModeSetter.SetHappyNumes ();

		livesPanel_FB_VisualModeSetter.SetDescriptionText (ScriptLocalization.Get ("Panels/CommonPanels/LivesPanel/FullLivesDescription"));
		livesPanel_FB_VisualModeSetter.SetDescriptionTextScale (DESC_TEXT_GO_SCALE_FULL_LIVES, DESC_TEXT_Y_POS_FULL_LIVES);

		livesPanel_FB_VisualModeSetter.SetTime (string.Empty);


		livesPanel_FB_VisualModeSetter.SetPanelToMinimized ();
		livesPanel_FB_VisualModeSetter.UpdateRefillButtonVisibility (false);
	}

	private void VisualState4InBetweenFullAndEmptyLives(){
		livesPanel_FB_VisualModeSetter.UpdateFullHeartVisibility (true);
		livesPanel_FB_VisualModeSetter.UpdateBrokenHeartVisibility (false);

		livesPanel_FB_VisualModeSetter.PlayLittleExplosion ();
		livesPanel_FB_VisualModeSetter.EnableNormalParticleSystem ();

		livesPanel_FB_VisualModeSetter.SetNormalNumes ();

		livesPanel_FB_VisualModeSetter.SetDescriptionText (ScriptLocalization.Get ("Panels/CommonPanels/LivesPanel/StandardDescription"));
		livesPanel_FB_VisualModeSetter.SetDescriptionTextScale (DESC_TEXT_GO_SCALE_not_FULL_LIVES, DESC_TEXT_Y_POS_not_FULL_LIVES);

		livesPanel_FB_VisualModeSetter.SetPanelToMaximized ();
		livesPanel_FB_VisualModeSetter.UpdateRefillButtonVisibility (true);
	}

	/// <summary>
	/// Empty lives swap to the broken heart, turn off both particle systems and skip the small
	/// explosion; the panel size and refill button match the in-between state.
	/// </summary>
	private void VisualState4EmptyLives(){
		livesPanel_FB_VisualModeSetter.UpdateFullHeartVisibility (false);
		livesPanel_FB_VisualModeSetter.UpdateBrokenHeartVisibility (true);

		livesPanel_FB_VisualModeSetter.DisableAllParticles ();

		livesPanel_FB_VisualModeSetter.SetSadNumes ();

		livesPanel_FB_VisualModeSetter.SetDescriptionText (ScriptLocalization.Get ("Panels/CommonPanels/LivesPanel/StandardDescription"));
		livesPanel_FB_VisualModeSetter.SetDescriptionTextScale (DESC_TEXT_GO_SCALE_not_FULL_LIVES, DESC_TEXT_Y_POS_not_FULL_LIVES);

		livesPanel_FB_VisualModeSetter.SetPanelToMaximized ();
		livesPanel_FB_VisualModeSetter.UpdateRefillButtonVisibility (true);
	}

	public void onTapRefillLives(){
	}

}
