/*
 * Resizes this RectTransform at Start to the canvas size CameraHelper reports, so a size set
 * during Awake is already in place.
 */
using UnityEngine;

public class SetGenericRectDimensions : MonoBehaviour
{    
    private RectTransform thisRect;
    private Vector2 sizeDeltaOfParentCanvas;

    private void Awake()
    {
        thisRect = GetComponent<RectTransform>();
    }

	private void Start ()
    {
        sizeDeltaOfParentCanvas = CameraHelper.getCurrentCanvasSize();
        thisRect.sizeDelta = sizeDeltaOfParentCanvas;
    }
}
