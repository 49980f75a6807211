/*
 * A StrangeIoC view holding an injected signal and checking the Escape key every frame.
 */
using strange.extensions.mediation.impl;

public class TouchTestDebugView : View
{

    [Inject]
    public ToggleTouch4PFastSignal toggleTouch4PFastSignal {  get; set; }


    void Update()
    {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
        {
        }
    }


}
