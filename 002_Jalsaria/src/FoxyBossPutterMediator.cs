/*
 * Initialises FoxyBossPutterView and forwards each character requested on
 * SetFoxyBossInSceneDDDSignal to it for spawning. The listener is removed with the mediator.
 */
using strange.extensions.mediation.impl;

public class FoxyBossPutterMediator : Mediator
{
    [Inject]
    public FoxyBossPutterView foxyBossPutterView { get; set;}
    [Inject]
    public SetFoxyBossInSceneDDDSignal setFoxyBossInSceneDddSignal { get; set; }

    public override void OnRegister()
    {
        foxyBossPutterView.Init();
        setFoxyBossInSceneDddSignal.AddListener(SetFoxyBossInScene);

    }
    public override void OnRemove()
    {
        setFoxyBossInSceneDddSignal.RemoveListener(SetFoxyBossInScene);
    }

    private void SetFoxyBossInScene(IDCharacters idCharacters)
    {
        foxyBossPutterView.SetFoxyBossInScene(idCharacters);
    }
}
