/*
 * Drives the selfie screen. SetSelfie instantiates the prefab for the chosen boss under
 * baseSelfiePH and caches its webcam components. StartSelfieFlow shows the pre-shot buttons and
 * starts the webcam, and TakeShot freezes the feed, plays the shutter effect, and then captures
 * and stores the screen in a coroutine. _toShoot records whether the live preview is up or a shot
 * is held, and GoBack branches on it; _onSharingState guards the loading overlay shown while
 * sharing. SetSelfie must run before StartSelfieFlow, TakeShot or any swipe, since they use the
 * objects it sets.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using HedgehogTeam.EasyTouch;
using strange.extensions.signal.impl;
using ObreMex.SuperInvoke;

public class BraretraSelfieManagerView: View
{
    // Vars
    [Header("UI")]
    public GameObject switchCameraButton;
    /// <summary>
    /// Buttons animated through PopIn and PopOut triggers; every loop over these arrays skips
    /// buttons whose GameObject is inactive.
    /// </summary>
    public Animator[] preShootButtons;
    public Animator[] afterShootButtons;
    /// <summary>
    /// It is shown with the pre-shot buttons only when active, but HidePreshootButtons sets its
    /// PopOut trigger whatever its active state.
    /// </summary>
    public Animator exitFromBraretraButton;
    public GameObject swipeArea;

    [Header("Loading")]
    public SpriteRenderer loadingBG;
    public tk2dSprite loadingIcon;
    public GameObject dummyImageGO;

    private IBossSelfie _bossSelfie;
    private IDCharacters _selfieBoss;

    /// <summary>
    /// Set by ShareSelfie; DisableLoadingBg hides the overlay only while this is true and then
    /// clears it, so only the first call after sharing has an effect.
    /// </summary>
    private bool _onSharingState = false;

    /// <summary>
    /// True while the live preview is up and no shot is held. SetSelfie and RejectScreenshot set
    /// it, OnShootTaked clears it.
    /// </summary>
    private bool _toShoot = false;    

    private WebCamToRawImage webCamToRawImage;
    private WebCamHelper webCamHelper;
    public PhotoShutterEffect photoShutterEffect;
    public Transform baseSelfiePH;

    // Ref Signals
    [Inject] public ShareBraretraSelfieSignal ShareBraretraSelfieSignal { get; set; }
    [Inject] public BraretraBackToSerpeButtonPressedDDDSignal BraretraBackToSerpeButtonPressedDddSignal { get; set; }
    [Inject] public TakeShootButtonPressedDDDSignal takeShootButtonPressedDddSignal { get; set; }
    [Inject] public AchieveAchievementDDDSignal achieveAchievementDDDSignal { get; set; }

    // Public Methods - Private Methods - Coroutines - Callbacks
    public void Init()
    {
    }

    /// <summary>
    /// Ignores its argument and returns this, so calls can be chained.
    /// </summary>
    public BraretraSelfieManagerView ComingFromGP(bool comingFromGP)
    {
        return this;
    }

    public void SetSelfie(IDCharacters idBoss)
    {
        _toShoot = true;

        _selfieBoss = idBoss;

        Transform parentTransform = baseSelfiePH.transform;
        // Instantiates the prefab that BraretraBijector gives for this boss and centres it at unit
        // scale under baseSelfiePH.
        GameObject braretraSelfieObj = (GameObject)GameObject.Instantiate(BraretraBijector.GetBraretraResForThisBoss(idBoss));
        braretraSelfieObj.transform.SetParent(parentTransform);
        braretraSelfieObj.transform.localScale = Vector3.one;
        braretraSelfieObj.transform.localPosition = Vector3.zero;

        // The prefab must carry an IBossSelfie component; its webcam view and helper are cached
        // for the preview, switch and shot steps.
        _bossSelfie = braretraSelfieObj.GetComponent<IBossSelfie>();
        _bossSelfie.SetBoss(idBoss);

        webCamToRawImage = _bossSelfie.GetWebcam();
        webCamHelper = _bossSelfie.GetWebCamHelper();
    }

    public void OnTappoSwipe(Gesture gesture)
        {
            // Only single-finger swipes longer than 30 change the state, so a swipe of exactly 30
            // is ignored. A right swipe steps back, a left swipe steps forward, and other
            // directions do nothing.
            if (gesture.swipeLength > 30 && gesture.touchCount == 1)
            {
                if (gesture.swipe == EasyTouch.SwipeDirection.Right)
                {
                    _bossSelfie.PrevState();
                }   
                else if (gesture.swipe == EasyTouch.SwipeDirection.Left)
                {
                    _bossSelfie.NextState();
                }
            }
        }

    public void StartSelfieFlow()
    {
        ShowPreshootButtons();

        webCamToRawImage.On();

        // With fewer than two kinds of camera the switch button is hidden;
        // WebCamToRawImage.SwitchCamera would only log a warning in that case.
        if (!webCamHelper.ThereAreBothRearAndFrontFacingCameras())
        {
            switchCameraButton.SetActive(false);
        }
    }

    /// <summary>
    /// Changes interactable only on active objects; each of those objects needs a UI.Button
    /// component.
    /// </summary>
    private void DisableButtons(Animator[] buttonsToDisable)
    {
        for(int i = 0; i < buttonsToDisable.Length; i++)
        {
            if(buttonsToDisable[i].gameObject.activeSelf)
                buttonsToDisable[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
        }
    }

    private void EnableButtons(Animator[] buttonsToEnable)
    {
        for(int i = 0; i < buttonsToEnable.Length; i++)
        {
            if(buttonsToEnable[i].gameObject.activeSelf)
                buttonsToEnable[i].GetComponent<UnityEngine.UI.Button>().interactable = true;
        }
    }

    private void ShowPreshootButtons()
    {
        for(int i = 0; i < preShootButtons.Length; i++)
        {
            if(preShootButtons[i].gameObject.activeSelf)
                {
                    preShootButtons[i].SetTrigger("PopIn");
                    // Clearing the opposite trigger stops a still-pending PopOut from firing after
                    // this PopIn.
                    preShootButtons[i].ResetTrigger("PopOut");
                }
        }

        if(exitFromBraretraButton.gameObject.activeSelf)
        {
            exitFromBraretraButton.SetTrigger("PopIn");
            exitFromBraretraButton.ResetTrigger("PopOut");
        }
    }

    private void HidePreshootButtons()
    {
        for(int i = 0; i < preShootButtons.Length; i++)
        {
            if(preShootButtons[i].gameObject.activeSelf)
            {
                preShootButtons[i].SetTrigger("PopOut");
                preShootButtons[i].ResetTrigger("PopIn");
            }
        }

        exitFromBraretraButton.SetTrigger("PopOut");
        exitFromBraretraButton.ResetTrigger("PopIn");
    }

    private void ShowAfterShootButtons()
    {
        for(int i = 0; i < afterShootButtons.Length; i++)
        {
            if(afterShootButtons[i].gameObject.activeSelf)
            {
                afterShootButtons[i].SetTrigger("PopIn");
                afterShootButtons[i].ResetTrigger("PopOut");
            }
        }
    }

    private void HideAfterShootButtons()
    {
        for(int i = 0; i < afterShootButtons.Length; i++)
        {
            if(afterShootButtons[i].gameObject.activeSelf)
            {
                afterShootButtons[i].SetTrigger("PopOut");
                afterShootButtons[i].ResetTrigger("PopIn");
            }
        }
    }

    public void TakeShot()
    {
        webCamToRawImage.Pause();
        swipeArea.SetActive(false);
        _bossSelfie.DisableElementsDrag();
        
        // Every button is locked at once and unlocked after 0.5 s, so nothing can be pressed while
        // the shot begins.
        DisableButtons(preShootButtons);
        DisableButtons(afterShootButtons);
        SuperInvoke.Run(() =>
        {
            EnableButtons(preShootButtons);
            EnableButtons(afterShootButtons);
        }, 0.5f);

        HidePreshootButtons();
        takeShootButtonPressedDddSignal.Dispatch();

        // The screen is read only after the shutter fade ends with the fade image back at alpha 0,
        // so the flash is not in the picture.
        photoShutterEffect.Play(OnShutterEffectCompleted);

        achieveAchievementDDDSignal.Dispatch(IDAchievements.PIZZIKATO);
    }

    private void OnShutterEffectCompleted()
    {
        StartCoroutine(TakeScreenShot());
    }

    public IEnumerator TakeScreenShot()
    {
        // ReadPixels reads the current render target, so capture waits until rendering for this
        // frame has finished.
        yield return new WaitForEndOfFrame();
        // Captures the whole screen as RGB24 without mipmaps, UI included. For example, a
        // 1080×1920 screen gives a 1080×1920 texture.
        Texture2D selfieScreenshot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        selfieScreenshot.ReadPixels(new Rect(0f, 0f,  Screen.width, Screen.height), 0, 0);
        selfieScreenshot.Apply();

        OnShootTaked(selfieScreenshot);
    }

    // Richiede uno screenshot andato a buon fine
    private void OnShootTaked(Texture2D shootTexture2D)
    {
        // After this, GoBack discards the shot instead of leaving the screen.
        _toShoot = false;

        // Salvataggio File
        SaveSelfieInDisk(shootTexture2D);

        // The after-shot buttons pop in after 0.1 s.
        SuperInvoke.Run(ShowAfterShootButtons, 0.1f);
    }

    /// <summary>
    /// Undoes TakeShot. It restarts the webcam, resets zoom and rotation to the current state's
    /// minimum scale, and turns swiping and dragging back on. The pre-shot buttons return after
    /// 0.15 s, and all buttons unlock after 0.5 s.
    /// </summary>
    public void RejectScreenshot()
    {
        _toShoot = true;

        DisableButtons(preShootButtons);
        DisableButtons(afterShootButtons);

        HideAfterShootButtons();
        webCamToRawImage.On();
        webCamToRawImage.ResetZoomRotationAndPosition(_bossSelfie.GetSelfieStatesManagerView().GetCurrentWebcamMinScale());
        // Frees assets no longer referenced now that the preview is live again.
        Resources.UnloadUnusedAssets();
        _bossSelfie.EnableElementsDrag();
        swipeArea.SetActive(true);

        SuperInvoke.Run(ShowPreshootButtons, 0.15f);

        SuperInvoke.Run(() =>
        {
            EnableButtons(preShootButtons);
            EnableButtons(afterShootButtons);
        }, 0.5f);
    }

    /// <summary>
    /// Shows the loading overlay, with the background at alpha 0.56 and the icon opaque. It then
    /// dispatches the share signal with the boss id and hides the overlay after 1 s.
    /// </summary>
    public void ShareSelfie()
    {
        loadingBG.color = new Color(1, 1, 1, 0.56f);
        loadingIcon.color = new Color(1, 1, 1, 1);
        dummyImageGO.SetActive(true);

        _onSharingState = true;

        this.ShareBraretraSelfieSignal.Dispatch(_selfieBoss);
        SuperInvoke.Run(DisableLoadingBg, 1f);
    }

    /// <summary>
    /// Unity calls this on both pause and resume, so the sharing overlay is also hidden whenever
    /// the app loses or regains focus this way.
    /// </summary>
    private void OnApplicationPause(bool pauseState)
    {
        DisableLoadingBg();
    }    

    /// <summary>
    /// Both back routes dispatch the same signal; GoBack is what chooses between leaving and
    /// rejecting.
    /// </summary>
    public void BackToSerpeAfterShoot()
        {
            BraretraBackToSerpeButtonPressedDddSignal.Dispatch();
        }

    public void BackToSerpeWithoutShoot()
        {
            BraretraBackToSerpeButtonPressedDddSignal.Dispatch();
        }

    public void SwitchCamera()
    {
        webCamToRawImage.SwitchCamera();
    }

    public void DisableCamera()
    {
        webCamToRawImage.Off();
    }

    /// <summary>
    /// Before a shot, this leaves the screen; after a shot, it discards the shot and returns to the
    /// live preview.
    /// </summary>
    public void GoBack()
    {
        if(_toShoot)
            BackToSerpeWithoutShoot();
        else
            RejectScreenshot();
    }

    private void SaveSelfieInDisk(Texture2D textureToSave)
    {
        // Stores the texture with the boss id and the selfie's current state.
        BraretraStorator.StoreSelfie(textureToSave, _selfieBoss, _bossSelfie.GetCurrentState());
    }

    private void DisableLoadingBg()
    {
        if(_onSharingState)
        {
            loadingBG.color = new Color(0, 0, 0, 0);
            loadingIcon.color = new Color(1, 1, 1, 0);
            dummyImageGO.SetActive(false);
            _onSharingState = false;
        }
    }
}
