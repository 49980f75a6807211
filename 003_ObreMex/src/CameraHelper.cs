using UnityEngine;

public class CameraHelper : MonoBehaviour
{
    //canvas dimensions
    public float baseCanvasWidth = 102.4f;
    public float baseCanvasHeight = 180f;

    /// <summary>
    /// Screen size is read once in Awake; later resolution or orientation
    /// changes are not picked up.
    /// </summary>
    private float screenWidth;
    private float screenHeight;
    /// <summary>
    /// Static state: with several instances, the last Awake wins.
    /// </summary>
    private static UnityEngine.Camera mainCamera;

    private static float currentScreenRatio { get; set; }
    private static float appropriateCameraSize { get; set; }
    private static Vector2 appropriateCanvasSize { get; set; }

    // Use this for initialization
    void Awake()
    {
        mainCamera = GetComponent<Camera>();

        screenWidth = Screen.width;
        screenHeight = Screen.height;

        currentScreenRatio = screenWidth / screenHeight;

        calculateRightCameraSize();
        calculateRightCanvasSize();
    }

    /// <summary>
    /// Resize cameraview with canvas
    /// </summary>
    private void calculateRightCameraSize()
    {
        // Keeps the width fixed; orthographicSize is half the visible height. At 1080x1920, ratio
        // 0.5625 gives 102.4 / 0.5625 / 2 ≈ 91.02, a visible height of about 182.04.
        appropriateCameraSize = baseCanvasWidth * (1/currentScreenRatio) / 2;

        mainCamera.orthographicSize = appropriateCameraSize;
    }

    /// <summary>
    /// To adapt the canvas referential size
    /// I give the canvas the same dimensions that the camera view. Because we have the camera nice adapted.
    /// So, if it scales... I prefer to ensure that it takes the screen aspect ratio
    /// </summary>
    private void calculateRightCanvasSize()
    {
        // Overwrites the inspector height, so the canvas matches the camera view.
        baseCanvasHeight = appropriateCameraSize * 2;                
        appropriateCanvasSize = new Vector2(baseCanvasWidth, baseCanvasHeight);        
    }


    public static float getCurrentScreenRatio()
    {
        return currentScreenRatio;
    }

    public static float getOrthographicSize()
    {
        return appropriateCameraSize;
    }

    public static Vector2 getCurrentCanvasSize()
    {
        return appropriateCanvasSize;
    }

    public static Vector2 getCurrentCanvasSizeHalfed()
    {
        return (appropriateCanvasSize / 2);
    }

    public static Camera getCamera()
    {
        return mainCamera;
    }

    /// <summary>
    /// Uses the canvas size, which equals the camera view after Awake; positions on the edges count
    /// as inside.
    /// </summary>
    public static bool IsInCameraView(Vector2 posToCheck)
    {
        var halfedCamSizeCheck = getCurrentCanvasSizeHalfed();
        var camTopLeftLimitCorner = mainCamera.transform.position.x - halfedCamSizeCheck.x;
        var camTopUpLimitCorner = mainCamera.transform.position.y + halfedCamSizeCheck.y;
        var camTopRightLimitCorner = mainCamera.transform.position.x + halfedCamSizeCheck.x;
        var camTopDownLimitCorner = mainCamera.transform.position.y - halfedCamSizeCheck.y;

        return camTopLeftLimitCorner <= posToCheck.x && camTopUpLimitCorner >= posToCheck.y && camTopRightLimitCorner >= posToCheck.x && camTopDownLimitCorner <= posToCheck.y;               
    }    
}
