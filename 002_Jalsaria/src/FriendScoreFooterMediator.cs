/*
 * Connects a footer view to two identifier-keyed UI signals, so the view enters or leaves the
 * scene only when a signal's id equals this GameObject's name. Listeners are attached in
 * OnRegister and detached in OnDisable and OnRemove. OnEnable reattaches them only after
 * registration has happened, and two flags keep it from subscribing a second time.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class FriendScoreFooterMediator : Mediator 
{

    /// <summary>
    /// Set once OnRegister has run, so OnEnable can tell a re-enable apart from the first enable.
    /// </summary>
    private bool firstTimeAdded = false;
    private bool listenerAdded = false;

	[Inject]
	public FriendScoreFooterView friendScoreFooterView{ get ; set; }

	[Inject]
	public UIEnterInSceneByIdentifierDDDSignal uiEnterInSceneSignal { get; set; }

	[Inject]
	public UIExitFromSceneByIdentifierDDDSignal uiExitFromSceneSignal { get; set; }

	public override void OnRegister ()
	{
		friendScoreFooterView.Init ();

		AddListener ();

        firstTimeAdded = true;
	}

    public override void OnRemove ()
	{
		RemoveListener ();
	}

	void OnEnable()
    {
		if (firstTimeAdded && !listenerAdded) 
		{
			AddListener ();
		}
    }
    void OnDisable()
    {
		RemoveListener ();
    }

	private void AddListener()
	{
		uiEnterInSceneSignal.AddListener (EnterInScene);
		uiExitFromSceneSignal.AddListener (ExitFromScene);

		listenerAdded = true;
	}

	private void RemoveListener()
	{
		uiEnterInSceneSignal.RemoveListener (EnterInScene);
		uiExitFromSceneSignal.RemoveListener (ExitFromScene);

		listenerAdded = false;
	}

	private void EnterInScene(string id)
	{
		// Matching is by exact GameObject name, so renaming the object breaks the link.
		if (this.gameObject.name == id) 
		{
			friendScoreFooterView.EnterInScene ();
		}
	}

	private void ExitFromScene(string id)
	{
		if (this.gameObject.name == id) 
		{
			friendScoreFooterView.ExitFromScene ();
		}
	}


}
