/*
 * Creates the lives-and-timer context on Awake and keeps its GameObject alive across scene loads.
 */
using strange.extensions.context.impl;
using UnityEngine;

public class LivesAndTimerBootRoot : ContextView
{
    void Awake()
    {
        this.context = new LivesAndTimerContext(this);
        DontDestroyOnLoad(gameObject);
    }
}
