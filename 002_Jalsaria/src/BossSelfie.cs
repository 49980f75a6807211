/*
 * Unity component that fronts a SelfieStatesManagerView for one boss selfie. It exposes the webcam
 * image, its helper and the background, and passes state and drag requests on to the manager view.
 * After each state change it moves and rescales the webcam to match the current state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BossSelfie : MonoBehaviour, IBossSelfie
{
    public WebCamToRawImage Webcam;
    public WebCamHelper WebCamHelper;
    public GameObject BackgroundImage;

    public SelfieStatesManagerView selfieStatesManagerView;

    public void SetBoss(IDCharacters bossID)
    {
        selfieStatesManagerView.SetBossID(bossID);

        // An empty action applies the current state's layout without moving to another state.
        UpdateState(() => { });
    }

    public WebCamToRawImage GetWebcam()
    {
        return Webcam;
    }

    public GameObject GetBackgroundImage()
    {
        return BackgroundImage;
    }

    public WebCamHelper GetWebCamHelper()
    {
        return WebCamHelper;
    }

    public void NextState()
    {
        UpdateState(selfieStatesManagerView.NextState);
    }

    public void PrevState()
    {
        UpdateState(selfieStatesManagerView.PrevState);
    }

    /// <summary>
    /// Runs the state change first, because the position and scale read next must belong to the new
    /// current state.
    /// </summary>
    private void UpdateState(Action stateUpdateAction)
    {
        stateUpdateAction();

        Webcam.transform.localPosition = selfieStatesManagerView.GetCurrentWebcamPosition();

        // The signs of the current scale are kept, so a mirrored webcam stays mirrored; e.g. scale
        // (-2, 2) with a minimum scale of 1.5 becomes (-1.5, 1.5).
        int myScaleSignX = Math.Sign(Webcam.transform.localScale.x);
        int myScaleSignY = Math.Sign(Webcam.transform.localScale.y);
        Webcam.transform.localScale = new Vector2(selfieStatesManagerView.GetCurrentWebcamMinScale() * myScaleSignX, selfieStatesManagerView.GetCurrentWebcamMinScale() * myScaleSignY);
    }

    public ISelfieState GetCurrentState()
    {
        return selfieStatesManagerView.GetCurrentState();
    }

    public List<ITappo> GetTappiToDraw()
    {
        return selfieStatesManagerView.GetEnabledTappi();
    }

    public List<ISticker> GetStickersToDraw()
    {
        return selfieStatesManagerView.GetEnabledStickers();
    }

    public void DisableElementsDrag()
    {
        selfieStatesManagerView.DisableDrag();
    }

    public void EnableElementsDrag()
    {
        selfieStatesManagerView.EnableDrag();
    }

    public SelfieStatesManagerView GetSelfieStatesManagerView()
    {
        return selfieStatesManagerView;
    }
}
