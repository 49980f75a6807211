using UnityEngine;
using System;

public class parallaxScriptOneDirectionBounded : MonoBehaviour
{
    public float speedFactor = 1.0f;

    public int percentSxBound = 100;
    public int percentDxBound = 100;

    private float startingXPosition, worldYPosition, newXPosition;


    private float cameraSize, mainCanvasWidth, lastYPosition, shiftingX;
    
    void Awake()
    {
        worldYPosition = transform.position.y;
        startingXPosition = transform.position.x;

        cameraSize = CameraHelper.getOrthographicSize();
        mainCanvasWidth = CameraHelper.getCurrentCanvasSize().x;
    }
    
    void FixedUpdate()
    {
        //frustum culling personalizzato
        worldYPosition = transform.position.y;

        if (Mathf.Abs(worldYPosition) <= cameraSize)
        {
            // Moves only after Y has changed by more than 0.1. lastYPosition is updated only when
            // the position is applied.
            if (Math.Abs(lastYPosition - worldYPosition) > 0.1)
            {
                // With cameraSize 5, speedFactor 1 and Y 0, the shift is 1. At Y 5 the shift is 0.
                shiftingX = ((cameraSize - worldYPosition) * speedFactor) / cameraSize;
                // The 1000 offset is removed again for the bound check and when the position
                // is set, so the checked and final X are start plus shift.
                newXPosition = startingXPosition + shiftingX - (-1000f);

                // The check removes the offset, so it compares start plus shift with
                // -width*percentDxBound/100 up to width*percentSxBound/100.
                if (newXPosition + (-1000f) <= (mainCanvasWidth * percentSxBound) / 100 && newXPosition + (-1000f) >= (- mainCanvasWidth * percentDxBound) / 100)
                {
                    transform.position = new Vector3(newXPosition + (-1000f), transform.position.y, transform.position.z);
                    lastYPosition = transform.position.y;
                }
            }
        }
    }
}
