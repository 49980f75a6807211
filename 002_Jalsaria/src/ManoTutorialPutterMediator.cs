/*
 * Initialises the putter view and, whenever the tutorial level signal fires, has it spawn one hand
 * object; the level number is not used.
 */
using strange.extensions.mediation.impl;

public class ManoTutorialPutterMediator: Mediator {
	[Inject]
	public ManoTutorialPutterView manoTutorialPutterView
	{
		get;
		set;
	}
	[Inject]
	public SetTutorialLevelDDDSignal setTutorialLevelDddSignal
	{
		get;
		set;
	}
    override public void OnRegister()
        {
        manoTutorialPutterView.Init();
        setTutorialLevelDddSignal.AddListener(SetMano);
    }
    override public void OnRemove()
    {
        setTutorialLevelDddSignal.RemoveListener(SetMano);
    }

    private void SetMano(int levelNumber)
    {
        manoTutorialPutterView.SetMano();
    }
}
