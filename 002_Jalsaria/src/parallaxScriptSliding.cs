/*
 * Shifts the object along X from its starting position as a function of its Y, while Y is within
 * the camera's orthographic size of zero. It recomputes only when Y has changed.
 */
using UnityEngine;

public class parallaxScriptSliding : MonoBehaviour
{
    public float speedFactor;

    private float cameraSize, startingXPosition, shiftingX, worldYPosition, newXPosition;

    private float lastYPosition;

    // Use this for initialization
    void Start()
    {
        worldYPosition = transform.position.y;
        startingXPosition = transform.position.x;

        cameraSize = CameraHelper.getOrthographicSize();
    }

    void FixedUpdate()
    {
        //frustum culling personalizzato
        worldYPosition = transform.position.y;

        if (Mathf.Abs(worldYPosition) <= cameraSize)
        {
            if (lastYPosition != worldYPosition)
            {
                lastYPosition = transform.position.y;
                // The shift peaks at speedFactor at Y 0 and falls to 0 at the band edges: a size
                // of 5, a speedFactor of 2 and Y ±2.5 give a shift of 1.
                shiftingX = ((cameraSize - Mathf.Abs(worldYPosition)) * speedFactor) / (cameraSize);
                newXPosition = startingXPosition + shiftingX;
                transform.position = new Vector3(newXPosition, transform.position.y, transform.position.z);
            }
        }
    }
}
