/*
 * Drives a boss selfie screen: a chosen boss, access to the webcam and background, and a state
 * stepped forward and back. It also supplies the ITappo and ISticker lists to draw.
 */
using UnityEngine;
using System.Collections.Generic;

public interface IBossSelfie {

    void SetBoss (IDCharacters bossID);

    WebCamToRawImage GetWebcam ();
    GameObject GetBackgroundImage();
    WebCamHelper GetWebCamHelper ();
    void NextState ();
    void PrevState ();
    ISelfieState GetCurrentState ();
    List<ITappo> GetTappiToDraw ();
    List<ISticker> GetStickersToDraw ();
    /// <summary>
    /// Turns off dragging of the drawn elements; EnableElementsDrag turns it back on.
    /// </summary>
    void DisableElementsDrag();
    void EnableElementsDrag();
    SelfieStatesManagerView GetSelfieStatesManagerView ();
}
