/*
 * Fits the orthographic camera and the canvas tagged MainCanvas to the device screen at Awake,
 * after locking orientation to portrait. The camera size is set so the canvas width spans the
 * screen width. The canvas height is then set to the height that camera size shows. The getters
 * return values computed in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetMainCameraAndCanvasResolution : MonoBehaviour {
    private Camera mainCamera;

    private GameObject mainCanvas;
    private RectTransform rectTMainCanvas;

    private float newCameraSize;

    private float mainCanvasHeight;
    private float mainCanvasWidth;
    private float mainCanvasScaleXFactor;

    private float currentScreenHeight;
    private float currentScreenWidth;
    private float currentScreenRatio;

    private Vector2 newCanvasDimensions;

    private void Awake()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        mainCamera = gameObject.GetComponent<Camera>().GetComponent<Camera>();
        retreiveWhatYouNeed();
        execute();
    }

    private void retreiveWhatYouNeed()
    {
        // The tagged canvas must already exist when this Awake runs.
        mainCanvas = GameObject.FindGameObjectWithTag("MainCanvas");
        rectTMainCanvas = mainCanvas.GetComponent<RectTransform>();

        mainCanvasHeight = rectTMainCanvas.rect.height;
        mainCanvasWidth = rectTMainCanvas.rect.width;
        mainCanvasScaleXFactor = mainCanvas.transform.localScale.x;
    }

    private void execute()
    {
        calculateCurrentScreenRatio();
        setNewCameraSize();
        setNewCanvasDimensions();
    }

    private void calculateCurrentScreenRatio()
    {
        currentScreenHeight = Screen.height;
        currentScreenWidth = Screen.width; 
        currentScreenRatio = currentScreenWidth / currentScreenHeight;
    }

    private void setNewCameraSize()
    {
        // Half the world height that fits the canvas width at this aspect; width 720, scale 0.01,
        // ratio 0.5625 give 720/0.5625/2*0.01 = 6.4.
        newCameraSize = mainCanvasWidth * (1.0f / currentScreenRatio) / 2f * mainCanvasScaleXFactor;
        mainCamera.orthographicSize = newCameraSize;
    }

    private void setNewCanvasDimensions()
    {
        // The reverse step: 6.4*2/0.01 = 1280, so the canvas aspect now matches the screen's.
        mainCanvasHeight = newCameraSize * 2f / mainCanvasScaleXFactor;
        newCanvasDimensions = rectTMainCanvas.sizeDelta;
        newCanvasDimensions.y = mainCanvasHeight;
        rectTMainCanvas.sizeDelta = newCanvasDimensions;
    }

    public Vector2 getCanvasMainContainerSizeDelta()
    {
        return newCanvasDimensions;
    }

    public float getCurrentScreenRatio()
    {
        return currentScreenRatio;
    }

    public float getCameraSizeGood()
    {
        return newCameraSize;
    }
}
