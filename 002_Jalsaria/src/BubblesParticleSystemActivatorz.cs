/*
 * Plays this object's ParticleSystem only while its world Y lies in an uneven band around zero,
 * and stops it outside that band. Play and Stop are called only when the in-band state flips,
 * which objectOnCamera tracks.
 */
using UnityEngine;

public class BubblesParticleSystemActivatorz: MonoBehaviour
{

    public float threshold;
    public float upperMultiplier;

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
        // The system is stopped here so that it matches objectOnCamera being false, and the first
        // in-band step then calls Play.
        thisParticleSystem.Stop();
    }

    void FixedUpdate()
    {
        //frustum culling personalizzato per scegliere quando activare o disabilitare le particelle
        YPosition = transform.position.y;

        // Only the lower bound is scaled by upperMultiplier: with a size plus threshold of 6 and a
        // multiplier of 2, any Y from -12 to 6 plays.
        if (-upperMultiplier * cameraSize <= YPosition && YPosition <= cameraSize)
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
