/*
 * On Awake, finds the first front-facing and first rear camera in WebCamTexture.devices and
 * exposes their names. It treats camera access as granted when a playing WebCamTexture delivers a
 * frame within ten frames. WebCamToRawImage uses it to pick the starting camera, to switch
 * cameras, and to decide whether to flip the image.
 */
using System;
using System.Collections;
using UnityEngine;

public class WebCamHelper : MonoBehaviour
{
    // Variables
    public bool IsFrontFacingCameraAvailable { get; private set; }
    public string FrontFacingCameraName { get; private set; }
    public bool IsRearCameraAvailable { get; private set; }
    public string RearCameraName { get; private set; }

    private const int NUM_OF_TRIES = 10;

    void Awake()
    {
        GrabAvailableDevices();
    }

    public bool ThereAreBothRearAndFrontFacingCameras()
    {
        return IsFrontFacingCameraAvailable && IsRearCameraAvailable;
    }

    public string GetPrimaryCameraName()
    {
        // Prefers the front camera; with neither camera present, this returns RearCameraName,
        // which is then still null.
        return IsFrontFacingCameraAvailable ? FrontFacingCameraName : RearCameraName;
    }

    public bool IsFrontFacingCamera(WebCamTexture webCam)
    {
        return webCam.deviceName == FrontFacingCameraName;
    }

    public bool IsRearCamera(WebCamTexture webCam)
    {
        return webCam.deviceName == RearCameraName;
    }

    public void CheckCameraPermission(WebCamTexture webCam, System.Action onAccessGranted, System.Action onAccessDenied)
    {
        StartCoroutine(CheckCameraPermissionCoroutine(webCam, onAccessGranted, onAccessDenied));
    }

    private IEnumerator CheckCameraPermissionCoroutine(WebCamTexture webCam, System.Action onAccessGranted, System.Action onAccessDenied)
    {
        // Waits up to NUM_OF_TRIES frames for a new frame and treats none as denied. For example,
        // a first frame on the fourth wait grants access.
        int tries = 0;
        while (!webCam.didUpdateThisFrame && tries < NUM_OF_TRIES)
        {
            tries++;
            yield return null;
        }
        if (webCam.didUpdateThisFrame)
        {
            onAccessGranted();
        }
        else
        {
            onAccessDenied();
        }
    }

    private void GrabAvailableDevices()
    {
        IsFrontFacingCameraAvailable = false;
        IsRearCameraAvailable = false;
        bool shouldContinue = true;
        WebCamDevice[] devices = WebCamTexture.devices;
        // Stops scanning once both kinds are found, and later devices of a kind already found are
        // ignored. For example, devices [rear A, rear B, front C] give rear A and front C.
        for (int i = 0; i < devices.Length && shouldContinue; i++)
        {
            WebCamDevice device = devices[i];
            if (device.isFrontFacing)
            {
                if (!IsFrontFacingCameraAvailable)
                {
                    FrontFacingCameraName = device.name;
                    IsFrontFacingCameraAvailable = true;
                }
            }
            else
            {
                if (!IsRearCameraAvailable)
                {
                    RearCameraName = device.name;
                    IsRearCameraAvailable = true;
                }
            }
            shouldContinue = !IsFrontFacingCameraAvailable || !IsRearCameraAvailable;
        }
    }
}
