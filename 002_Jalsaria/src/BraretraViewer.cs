/*
 * Holds the boss shown in the selfie viewer and drives its animated buttons. SetBossID must run
 * before RetakeSelfie or ShareSelfie, which dispatch that id to the retake or share signal. The
 * three button methods set an Animator trigger only on buttons whose object is active.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;

public class BraretraViewer : View{

	public Animator[] uiButtons;

	private IDCharacters bossId;

	private Vector2 canvasOriginalScale;

    [Inject]
    public ShareBraretraSelfieSignal shareBraretraSelfieSignal { get; set; }
    [Inject]
    public BraretraSelfieButtonInPanelPressedDDDSignal braretraSelfieButtonInPanelPressedDDDSignal{ get; set;}
    [Inject]
    public ExitFromBraretraViewerModeDDDSignal exitFromBraretraViewerModeDddSignal { get; set; }

    //----------METHODS-------------

    public void SetBossID(IDCharacters bossId)
    {
        this.bossId = bossId;
    }

	public void RetakeSelfie(){
        this.braretraSelfieButtonInPanelPressedDDDSignal.Dispatch (this.bossId);
	}

	public void ShareSelfie(){
        this.shareBraretraSelfieSignal.Dispatch (this.bossId);
	}

	public void ShowUIButtons(){
		for (int i = 0; i < uiButtons.Length; i++) {
			if(uiButtons[i].gameObject.activeSelf){
				uiButtons [i].SetTrigger ("PopIn");
			}
		}
	}

	public void HideUIButtons(){
		for (int i = 0; i < uiButtons.Length; i++) {
			if(uiButtons[i].gameObject.activeSelf){
				uiButtons[i].SetTrigger ("PopOut");
			}
		}
	}

	public void HideUIButtonsImmediately(){
		for (int i = 0; i < uiButtons.Length; i++) {
			if(uiButtons[i].gameObject.activeSelf){
				uiButtons[i].SetTrigger ("Reset");
			}
			// Scale is zeroed for every button, active or not, so none stays visible until the
			// next PopIn.
			uiButtons [i].transform.localScale = Vector2.zero;
		}
	}
}
