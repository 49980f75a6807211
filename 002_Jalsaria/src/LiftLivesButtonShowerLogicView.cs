/*
 * Shows the lift-lives button only while the model reports it not bought. `init` sets this once,
 * and later purchases only hide it; nothing here shows it again.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class LiftLivesButtonShowerLogicView : View {

    [Inject]
    public ILiftLivesModel liftLivesModel { get; set; }

	public GameObject liftLivesButtonGO;

	public void init() {
        SetLiftLivesButtonVisibility();     
	}

    public void DisableLiftLivesButton() {
        liftLivesButtonGO.SetActive(false);
    }
    
    private void SetLiftLivesButtonVisibility() {
        liftLivesButtonGO.SetActive(!liftLivesModel.HasBeenBought());
    }
}
