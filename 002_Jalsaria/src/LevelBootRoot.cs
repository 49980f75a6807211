/*
 * Root of the level scene. Awake marks dev-test mode and builds the BaseLevelContext, Start
 * triggers the gameplay start directly when the active scene is C_LevelGP, and destruction
 * dispatches GPWasDestroyedDDDSignal.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine.SceneManagement;

public class LevelBootRoot : ContextView
{
	[Inject]
	public GPWasDestroyedDDDSignal gpWasDestroyedDDDSignal { get; set; }

	[Inject]
	public IGameFlowModel gameFlowModel { get; set; }

	private void Awake()
	{
		settaggiSoloPerSceneLivello();
		context = new BaseLevelContext(this);
	}

	private void settaggiSoloPerSceneLivello()
	{
		if (areWeInLevelCScene())
		{
			TrippyGlobalVar.isDevLev = true;
			// C_LevelGP must contain a LevelToTestView; otherwise FindObjectOfType returns null
			// and this line throws.
			TrippyGlobalVar.levelToTest = FindObjectOfType<LevelToTestView>().LevelToRun;
		}
	}

    private void Start()
    {
		if (areWeInLevelCScene())
		{
			gameFlowModel.CurrentScene = SceneType.GP_SCENE;
			GetComponent<GPStartSignalView>().faiPartireStartCommands();
		}
    }

	private bool areWeInLevelCScene()
	{
		return SceneManager.GetActiveScene().name == "C_LevelGP";
	}

    protected override void OnDestroy()
	{
		base.OnDestroy();
		gpWasDestroyedDDDSignal.Dispatch();
	}
}
