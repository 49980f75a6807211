using strange.extensions.context.impl;


using UnityEngine;

/// <summary>
/// Boot object for the shared context.
/// </summary>
public class CrossCStuffBootRoot : ContextView 
{
    void Awake()
    {
        // Every DeepSaver region and key exists before the first context loads or saves through them.
        GetComponent<DeepSaverInitializer>().Initialize();
        context = new CrossCStuffContext(this);

        // Keeps this object and the context it owns alive across scene loads.
        DontDestroyOnLoad(this.gameObject);
    }
}
