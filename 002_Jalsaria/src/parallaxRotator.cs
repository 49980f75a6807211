/*
 * While the object's Y is within the camera band, it tilts the object on Z in proportion to Y
 * whenever Y changes. When Y does not change, it can optionally spin the object at a fixed rate.
 */
using UnityEngine;

public class parallaxRotator : MonoBehaviour
{
    public float threshold, halfTiltAngle = 25;

    public bool clockwise = true;
    
    public bool rotateWhenNoScrolling;
    public float rotationDegreePerSecondsWhenNoScrolling;
    
    
    private float worldYPosition, cameraSize, lastYPosition, shiftingX;

    void Awake()
    {
        worldYPosition = transform.position.y;
        cameraSize = CameraHelper.getOrthographicSize();
        cameraSize += threshold;

        // Flips the sign so that a clockwise object tilts the other way.
        if (clockwise)
            halfTiltAngle = -halfTiltAngle;
    }

    void FixedUpdate()
    {
        //frustum culling personalizzato

        worldYPosition = transform.position.y;

        if (Mathf.Abs(worldYPosition) <= cameraSize)
        {
            // lastYPosition starts at 0, so an object that stays at Y 0 is never tilted by this
            // branch.
            if (System.Math.Abs(lastYPosition - worldYPosition) > 1e-08)
            {
                // With a size of 6 and halfTiltAngle -25: Y 6 gives -1, Y 0 gives -26, and Y -6
                // gives -51 degrees.
                transform.rotation = Quaternion.Euler(0, 0, -1 + ((cameraSize - worldYPosition) / cameraSize) * halfTiltAngle);
                lastYPosition = transform.position.y;
            }
            else if (rotateWhenNoScrolling)
            {
                transform.Rotate(Vector3.forward * Time.deltaTime * rotationDegreePerSecondsWhenNoScrolling);
            }
        }
    }
}
