/*
 * Shows one boss's selfie slot in one of three states: locked, unlocked without a selfie, or
 * unlocked with a stored selfie. updateState works out the state on Init and on every enable. It
 * caches the result in isSelfieUnlocked, isSelfieStored and levelNumber, and onTap reads those
 * fields, so a tap acts on the state from the last refresh. A stored selfie is loaded as a texture
 * and handed to the viewer through EnterInBraretraViewerModeDDDSignal.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class BraretraPreviewImageView : View {

    public IDCharacters bossId;
    public Button button;
    public GameObject grayBraretraImage;
    public GameObject lucchettoImage;
    public GameObject coloredBraretraImage;
    private Texture2D myTexture;
    private bool isSelfieStored;
    private bool isSelfieUnlocked;
    private int levelNumber;

    [Inject]
    public ITrippyLevelProgressModel trippyLevelProgressModel { get; set; }
    [Inject]
    public ShowDynamicBraretraLockedSelfiePanelSignal showDynamicBraretraLockedSelfiePanelSignal { get; set; }
    [Inject]
    public EnterInBraretraViewerModeDDDSignal enterInBraretraViewerModeDDDSignal { get; set; }
    [Inject]
    public BraretraSelfieButtonInPanelPressedDDDSignal braretraSelfieButtonInPanelPressedDDDSignal{ get; set;}

    public void Init()
    {
        updateState ();
    }

    public void OnEnable(){
        updateState ();
    }

    public void OnDisable(){
        Destroy (myTexture);
    }

    public void updateState(){
        // Unlocked means the boss's level from BraretraBijector is strictly below CtpLevelNumber,
        // so boss level 10 unlocks once CtpLevelNumber is 11, not at 10. The assignment also
        // caches levelNumber for the locked-panel dispatch in onTap.
        isSelfieUnlocked = ((levelNumber = BraretraBijector.GetLevelNumberByBossID(bossId)) < trippyLevelProgressModel.CtpLevelNumber);
        if (isSelfieUnlocked) {
            isSelfieStored = BraretraStorator.ExistSelfie (bossId);
            lucchettoImage.SetActive(false);
            if (isSelfieStored) {
                coloredBraretraImage.SetActive (true);
                grayBraretraImage.SetActive (false);
            } else {
                coloredBraretraImage.SetActive (false);
                grayBraretraImage.SetActive (true);
            }
        } else {
            grayBraretraImage.SetActive (true);
            lucchettoImage.SetActive (true);
            coloredBraretraImage.SetActive (false);
        }
    }

    public void onTap(){
        // Checked in order: a stored selfie opens the viewer, an unlocked slot without one starts
        // the selfie flow, and anything else shows the locked panel with the required level
        // number.
        if (isSelfieStored) {
            myTexture = BraretraStorator.GetStoredSelfie (bossId);
            // The tile's world position becomes the viewer's startPosition, the point its image
            // grows from and shrinks back to.
            this.enterInBraretraViewerModeDDDSignal.Dispatch (bossId, myTexture, this.transform.position);
            // The field drops its reference right after the dispatch, so the viewer's image holds
            // the texture until the viewer clears it on exit.
            myTexture = null;
        } else if (isSelfieUnlocked) {
            this.braretraSelfieButtonInPanelPressedDDDSignal.Dispatch (this.bossId);
        } else {
            this.showDynamicBraretraLockedSelfiePanelSignal.Dispatch (levelNumber);
        }
    }
}
