/*
 * Enables the parallaxRotator on this object only while its world Y is within the camera's
 * orthographic size plus threshold of zero, and disables it outside that band. Start disables the
 * rotator and sets objectOnCamera to false, so the first in-band step enables it. Later steps act
 * only when the state flips.
 */
using UnityEngine;

public class ScriptRotatorActivatorz: MonoBehaviour
{

    public float threshold;

    private float YPosition, cameraSize;
    private parallaxRotator TheParllaxRotator;
    private bool objectOnCamera;


    void Start()
    {
        YPosition = transform.position.y;
        cameraSize = CameraHelper.getOrthographicSize();
        cameraSize += threshold;
        objectOnCamera = false;
        TheParllaxRotator = GetComponent<parallaxRotator>();
        TheParllaxRotator.enabled = false;

    }

    void FixedUpdate()
    {
        //frustum culling personalizzato per scegliere quando activare o disabilitare il componente che fa il rotate del bg

        YPosition = transform.position.y;

        // With a size of 5 and a threshold of 2, the rotator runs for any Y from -7 to 7.
        if (Mathf.Abs(YPosition) <= cameraSize)
        {
            if (!(objectOnCamera))
            {
                TheParllaxRotator.enabled = true;
                objectOnCamera = true;
            }
        }
        else
        {
            if (objectOnCamera)
            {
                TheParllaxRotator.enabled = false;
                objectOnCamera = false;
            }
        }

    }

}
