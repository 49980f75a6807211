/*
 * One second after Start, starts the panel's exit through GeneralPanelAnimatorController and then
 * dispatches the shared wait signal. No input is involved.
 */
using UnityEngine;
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;

public class PanelInfoLevelCompletedView : View
{
    private GeneralPanelAnimatorController gpac;

    #region DEPENDENCIES
    [Inject]
    public WaitThisNotParallelDDDSignal waitThisNotParallelDDDSignal { get; set; }
    #endregion

    #region CSHARP EVENTS

    protected override void Awake() {
        base.Awake();
        gpac = GetComponent<GeneralPanelAnimatorController>();
    }

    protected override void Start()
    {
        base.Start();
        // The one-second delay is counted from Start, after Awake has already fetched gpac.
        SuperInvoke.Run(()=> exitFromSceneDelayed(), 1f);
    }
    #endregion
    
    #region PUBLIC METHODS
    public void exitFromSceneDelayed() {
        gpac.exitFromScene();
        waitThisNotParallelDDDSignal.Dispatch();
    }

    #endregion
  
}
