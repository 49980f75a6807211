using strange.extensions.context.impl;


using UnityEngine;

/// <summary>
/// Boot object for the shared context.
/// </summary>
public class CrossCStuffBootRoot : ContextView 
{
    void Awake()
    {
        context = new CrossCStuffContext(this);

        // Keeps this object and the context it owns alive across scene loads.
        DontDestroyOnLoad(this.gameObject);
    }
}
