/*
 * On Awake, sets this RectTransform's size to CameraHelper's current canvas size.
 */
using UnityEngine;

public class CanvasAdjuster : MonoBehaviour
{
    void Awake()
    {
        this.GetComponent<RectTransform>().sizeDelta = CameraHelper.getCurrentCanvasSize();
    }
}
