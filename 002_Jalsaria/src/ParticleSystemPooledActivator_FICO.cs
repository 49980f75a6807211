/*
 * Shows the first child object on OnSpawned and hides it on onDespawned. The child is fetched in
 * Awake, so one must exist.
 */
using UnityEngine;

public class ParticleSystemPooledActivator_FICO : MonoBehaviour
{
    private GameObject partSystem;

    private void Awake()
    {
        partSystem = transform.GetChild(0).gameObject;
    }
    
    public void OnSpawned()
    {
        partSystem.SetActive(true);
    }

    public void onDespawned()
    {
        partSystem.SetActive(false);
    }
}
