/*
 * Moves this object's particle renderer to the "Sfondo" sorting layer once, at Start.
 */
using UnityEngine;

public class SetParticleRendererOnSfondo : MonoBehaviour
{
    private ParticleSystemRenderer particleSystemRenderer;

	// Use this for initialization
	void Start ()
    {
        particleSystemRenderer = GetComponent<ParticleSystemRenderer>();
        particleSystemRenderer.sortingLayerName = "Sfondo";
    }
}
