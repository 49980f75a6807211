/*
 * OnSpawned plays this object's ParticleSystem, and onDespawned pauses it, which freezes its
 * particles rather than clearing them.
 */
using UnityEngine;

public class ParticlePooledActivator : MonoBehaviour
{
    private ParticleSystem partSystem;

    private void Awake()
    {
        partSystem = GetComponent<ParticleSystem>();        
    }

    public void OnSpawned()
    {
        partSystem.Play();
    }

    public void onDespawned()
    {
        partSystem.Pause();
    }
}
