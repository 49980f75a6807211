/*
 * Shows a live WebCamTexture in a RawImage and can hand out the current frame, rotated and scaled,
 * as a TextureObject. The first On() creates and plays the primary camera, and later calls resume
 * it. Once WebCamHelper sees a frame, the image is resized to the feed's aspect ratio and rotated
 * against videoRotationAngle, and the front camera's image is given a negative y scale.
 * RequestWebCamTexture2D copies the pixels through rotation and bilinear-scaling callbacks; after
 * StopWebcamRequest, the remaining rotation or scaling step is skipped. Off, Pause, SwitchCamera
 * and RequestWebCamTexture2D use webCam, so On must have run first.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

[RequireComponent(typeof(RawImage))]
public class WebCamToRawImage : View
{
    // Variables
    private RawImage squaredImageFromWebcam;
    private WebCamTexture webCam;
    private WebCamHelper webCamHelper;
    /// <summary>
    /// Width of the RectTransform at Awake. FixResolution scales from it, and
    /// ResetDestinationImageProperties restores a square of this size.
    /// </summary>
    private float initialSquareSize;
    /// <summary>
    /// Rotation set by FixRotation and restored by ResetZoomRotationAndPosition.
    /// </summary>
    private Quaternion fixedRotation;
    private bool isFlipped;
    private string currentCameraName;
    private bool isInitialized = false;
    private Action<TextureObject> OnTextureRequestCompleted;
    private bool shouldWebcamRequestStop;
    private float webcamPixelHeightInBG;

    /// <summary>
    /// Requested capture size and rate; the device can deliver another resolution, and
    /// FixResolution reads the real one from webCam.
    /// </summary>
    private const int WEBCAM_REQUEST_WIDTH = 640;
    private const int WEBCAM_REQUEST_HEIGHT = 480;
    private const int WEBCAM_REQUEST_FPS = 60;
    private const float MIN_WEBCAM_SCALE = 1f;
    private const float MAX_WEBCAM_SCALE = 3f;

    [Inject]
    public CameraPermissionDeniedSignal cameraPermissionDeniedSignal { get; set; }

    protected override void Awake()
    {
        base.Awake();
        squaredImageFromWebcam = GetComponent<RawImage>();
        webCamHelper = GetComponent<WebCamHelper>();
        // WebCamHelper must be on this same GameObject.
        initialSquareSize = GetComponent<RectTransform>().sizeDelta.x;
    }

    public void On()
    {
        // The first call creates the texture for the primary camera; later calls replay the same
        // texture.
        if (!isInitialized)
        {
            InitializeAndPlay();
            isInitialized = true;
        }
        else
        {
            webCam.Play();
        }
    }

    public void Off()
    {
        webCam.Stop();
    }

    public void Pause()
    {
        webCam.Pause();
    }

    public void SwitchCamera()
    {
        // Stops the current feed and creates a new WebCamTexture for the other camera, so the
        // permission check, resize and rotation all run again.
        if (webCamHelper.ThereAreBothRearAndFrontFacingCameras())
        {
            Off();
            // From the rear camera it goes to the front camera; from any other name it goes to the
            // rear camera.
            if (currentCameraName.Equals(webCamHelper.RearCameraName))
            {
                SetWebcamAndPlay(webCamHelper.FrontFacingCameraName);
            }
            else
            {
                SetWebcamAndPlay(webCamHelper.RearCameraName);
            }
        }
        else
        {
            Debug.LogWarning("Non sono disponibili 2 fotocamere tra cui switchare");
        }
    }

    public void ResetZoomRotationAndPosition(float minScale)
    {
        // Keeps each axis's sign and sets its size to minScale, so a flip survives. For example,
        // (2, -2) with minScale 1 becomes (1, -1), and a zero axis stays zero.
        float uniformXScale = Math.Sign(transform.localScale.x);
        float uniformYScale = Math.Sign(transform.localScale.y);
        transform.localScale = new Vector2(uniformXScale * minScale, uniformYScale * minScale);
        transform.rotation = fixedRotation;
    }

    /**
	 * 
	 * @param webcamPixelHeightInBg: L'altezza della webcam all'interno dell'immagine di Background equivalente a quello scalato correttamente col GO
	 */
    public void RequestWebCamTexture2D(float webcamPixelHeightInBG, System.Action<TextureObject> onRequestCompleted)
    {
        shouldWebcamRequestStop = false;
        OnTextureRequestCompleted = onRequestCompleted;
        this.webcamPixelHeightInBG = webcamPixelHeightInBG;

        // A snapshot of the current frame using the texture's actual width and height.
        int webCamHeight = webCam.height;
        int webCamWidth = webCam.width;

        TextureObject originalWebCamObject = new TextureObject()
        {
            PixelArray = webCam.GetPixels32(),
            Size = new TextureObject.TextureSize()
            {
                Width = webCamWidth,
                Height = webCamHeight
            }
        };

        // The copied pixels go straight into the rotation step.
        onFlipCompleted(originalWebCamObject);
    }

    public void StopWebcamRequest()
    {
        shouldWebcamRequestStop = true;
    }

    private void onFlipCompleted(TextureObject flippedTexture)
    {
        if (shouldWebcamRequestStop) return;

        int webCamRotationDegrees = GetFixedRotation();

        // Negative angles are moved into 0–360. For example, videoRotationAngle 90 gives −90,
        // which becomes 270 and a clockwise 270 rotation.
        if (webCamRotationDegrees < 0) webCamRotationDegrees = 360 + webCamRotationDegrees;

        if (webCamRotationDegrees != 0 && webCamRotationDegrees != 360)
        {
            TextureRotator.ROTATION_DEGREES rotationsDegrees = 0;
            switch (webCamRotationDegrees)
            {
                case 0:
                    break;
                case 90:
                    rotationsDegrees = TextureRotator.ROTATION_DEGREES.CLOCKWISE_90;
                    break;
                case 180:
                    rotationsDegrees = TextureRotator.ROTATION_DEGREES.CLOCKWISE_180;
                    break;
                case 270:
                    rotationsDegrees = TextureRotator.ROTATION_DEGREES.CLOCKWISE_270;
                    break;
            }

            TextureRotator.RotateTexture(flippedTexture, rotationsDegrees, OnRotationCompleted);
        }
        else
        {
            OnRotationCompleted(flippedTexture);
        }
    }

    private void OnRotationCompleted(TextureObject rotatedTexture)
    {
        if (shouldWebcamRequestStop) return;

        // Makes the frame's height match the target pixel height, times the current zoom with its
        // flip sign removed. For example, target 1024, frame height 480 and zoom 1.5 give 1024 /
        // 480 × 1.5 = 3.2.
        float scalingFactor = webcamPixelHeightInBG / rotatedTexture.Size.Height * Math.Abs(transform.localScale.y);

        TextureScaler.BilinearScale(rotatedTexture, scalingFactor, OnScaleCompleted);
    }

    private void OnScaleCompleted(TextureObject scaledTexture)
    {
        // Null until a request has been made.
        if (OnTextureRequestCompleted != null)
        {
            OnTextureRequestCompleted(scaledTexture);
        }
    }

    private void InitializeAndPlay()
    {
        SetWebcamAndPlay(webCamHelper.GetPrimaryCameraName());
    }

    private void SetWebcamAndPlay(string deviceName)
    {
        currentCameraName = deviceName;
        // Each call builds a new WebCamTexture.
        webCam = new WebCamTexture(deviceName, WEBCAM_REQUEST_WIDTH, WEBCAM_REQUEST_HEIGHT, WEBCAM_REQUEST_FPS);
        webCam.Play();
        squaredImageFromWebcam.texture = webCam;
        // Resizing and rotation happen only if this check sees a frame; otherwise
        // cameraPermissionDeniedSignal is dispatched.
        webCamHelper.CheckCameraPermission(webCam, OnCameraPermissionGranted, OnCameraPermissionDenied);
    }

    private void OnCameraPermissionDenied()
    {
        cameraPermissionDeniedSignal.Dispatch();
    }

    private void OnCameraPermissionGranted()
    {
        StartCoroutine(AvoidUnityBugResolution());
    }

    private IEnumerator AvoidUnityBugResolution()
    {
        // Workaround to fix an Unity editor bug while simultaneously running on Android: webCam.height and webCam.width are weirdly created with a 16,16 injected
        while (webCam.width <= 16 && webCam.height <= 16) { yield return null; }

        // Both steps need real frame data: resolution reads width and height, and rotation reads
        // videoRotationAngle.
        FixResolution();
        FixRotation();
    }

    private void FixResolution()
    {
        // Starts from an unrotated square of initialSquareSize, so repeated calls do not compound.
        ResetDestinationImageProperties();

        float newWidth = initialSquareSize;
        float newHeight = initialSquareSize;

        int webCamWidth = webCam.width;
        int webCamHeight = webCam.height;

        // The longer side grows to keep the aspect ratio. For example, 640×480 with an initial
        // size of 500 gives 666.7×500, and a square feed stays 500×500.
        if (webCamWidth > webCamHeight)
        {
            newWidth = (float)webCamWidth / webCamHeight * initialSquareSize;
        }
        else if (webCamHeight > webCamWidth)
        {
            newHeight = (float)webCamHeight / webCamWidth * initialSquareSize;
        }

        GetComponent<RectTransform>().sizeDelta = new Vector2(newWidth, newHeight);
    }

    private void FixRotation()
    {
        // Counter-rotates the image by the feed's videoRotationAngle.
        fixedRotation = Quaternion.Euler(0, 0, GetFixedRotation());
        squaredImageFromWebcam.transform.rotation = fixedRotation;

        if (webCamHelper.IsFrontFacingCamera(webCam))
        {
            FlipCamera();
        }
        else
        {
            isFlipped = false;
            // squaredImageFromWebcam is the RawImage on this GameObject, so this is the same
            // transform: x is kept and y made positive.
            squaredImageFromWebcam.transform.localScale = new Vector3(transform.localScale.x, Math.Abs(transform.localScale.y));
        }
    }

    private int GetFixedRotation()
    {
        return -webCam.videoRotationAngle; // Evil magic fix
    }

    public Boolean IsRotatedBy90Degrees()
    {
        // Integer division, then parity: for example, −270 / 90 = −3, whose absolute value 3 is
        // odd, so it counts as rotated, while 0 or ±180 give even values.
        return Math.Abs(GetFixedRotation() / 90) % 2 == 1;
    }

    private void FlipCamera()
    {
        isFlipped = true;
        // A negative y scale flips the front camera's image.
        squaredImageFromWebcam.transform.localScale = new Vector3(transform.localScale.x, -Math.Abs(transform.localScale.y));
    }

    private void ResetDestinationImageProperties()
    {
        transform.rotation = Quaternion.Euler(0, 0, 0);
        GetComponent<RectTransform>().sizeDelta = new Vector2(initialSquareSize, initialSquareSize);
    }
}
