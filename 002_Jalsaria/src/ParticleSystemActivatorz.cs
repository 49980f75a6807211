/*
 * Plays this object's ParticleSystem only while its world Y is within the camera's orthographic
 * size plus threshold of zero, and stops it outside. Start stops the system and sets
 * objectOnCamera to false, so the first in-band step plays it. Later steps act only when the state
 * flips.
 */
using UnityEngine;

public class ParticleSystemActivatorz : MonoBehaviour
{

    public float threshold;

    private float YPosition, cameraSize;
    private ParticleSystem thisParticleSystem;
    private bool objectOnCamera;


    void Start()
    {
        YPosition = transform.position.y;
        cameraSize = CameraHelper.getOrthographicSize();
        cameraSize += threshold;
        objectOnCamera = false;
        thisParticleSystem = GetComponent<ParticleSystem>();
        thisParticleSystem.Stop();
    }

    void FixedUpdate()
    {
        //frustum culling personalizzato per scegliere quando activare o disabilitare le particelle

        YPosition = transform.position.y;

        // With a size of 5 and a threshold of 0.5, any Y between -5.5 and 5.5 plays.
        if (Mathf.Abs(YPosition) <= cameraSize)
        {
            if (!(objectOnCamera))
            {
                thisParticleSystem.Play();
                objectOnCamera = true;
            }
        }
        else
        {
            if (objectOnCamera)
            {
                thisParticleSystem.Stop();
                objectOnCamera = false;
            }
        }

    }

}
