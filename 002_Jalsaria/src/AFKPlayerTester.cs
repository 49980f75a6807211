/*
 * Subscribes OnPlayerAFK to the injected AFK signal in Start and removes it in OnDestroy, so the
 * signal stops calling this view once it is destroyed.
 */
using strange.extensions.mediation.impl;

public class AFKPlayerTester : View
{
    [Inject]
    public PlayerAFKdDDSignal playerAfkdDdSignal { get; set; }

    protected override void Start()
    {
        base.Start();
        playerAfkdDdSignal.AddListener( OnPlayerAFK );
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        playerAfkdDdSignal.RemoveListener( OnPlayerAFK );
    }

    private void OnPlayerAFK(AFKSeverity severity){
    }
}
