/*
 * Enables this object's Animator only while its world Y lies within the camera's orthographic size
 * plus threshold of zero, and disables it outside that band. Start reads the size once and leaves
 * the animator off with objectOnCamera false, so the first in-band FixedUpdate turns it on. After
 * that, the component changes only when the in-band state flips.
 */
using UnityEngine;

public class AnimatorActivatorz : MonoBehaviour {

    public float threshold;

    private float YPosition, cameraSize;
    private Animator animator;
    private bool objectOnCamera;

	void Start () {
        YPosition = transform.position.y;
        cameraSize = CameraHelper.getOrthographicSize();
        cameraSize += threshold;
        objectOnCamera = false;

        animator = GetComponent<Animator>();
        animator.enabled = false;

	}
	
	void FixedUpdate () {
        //frustum culling personalizzato per scegliere quando activare o disabilitare le particelle

        YPosition = transform.position.y;

        // The band is symmetric: with a size of 5 and a threshold of 1, any Y from -6 to 6 counts
        // as on camera.
        if (Mathf.Abs(YPosition) <= cameraSize)
        {
            if (!objectOnCamera)
            {
                animator.enabled = true;
                objectOnCamera = true;
            }
        }
        else
        {
            if (objectOnCamera)
            {
                animator.enabled = false;
                objectOnCamera = false;
            }
        }
            
    }
}
