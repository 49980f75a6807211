/*
 * Connects two signals to GPThemeControllerView: the set-theme signal forwards its GPTheme to
 * SetGPTheme, and the play signal calls PlayGPTheme.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class GPThemeControllerMediator : Mediator
{
	[Inject]
	public GPThemeControllerView gpThemeControllerView{ get; set;}

	[Inject]
	public SetGPThemeDDDSignal setGpThemeDddSignal{ get; set;}

	[Inject]
	public PlayGPThemeDDDSignal playGpThemeDddSignal{ get; set;}


	public GPThemeControllerMediator ()
	{
	}

	/// <summary>
	/// Initialises the view, then subscribes; OnRemove drops these same two handlers so the signals
	/// stop reaching a removed mediator.
	/// </summary>
	public override void OnRegister ()
	{
		gpThemeControllerView.Init ();
		setGpThemeDddSignal.AddListener (OnBGThemeSetted);
		playGpThemeDddSignal.AddListener (PlayCurrentBGTheme);
	}

	public override void OnRemove ()
	{
		setGpThemeDddSignal.RemoveListener (OnBGThemeSetted);
		playGpThemeDddSignal.RemoveListener (PlayCurrentBGTheme);
	}


	void OnBGThemeSetted (GPTheme gpTheme)
	{
		gpThemeControllerView.SetGPTheme (gpTheme);
	}


	void PlayCurrentBGTheme ()
	{
		gpThemeControllerView.PlayGPTheme ();
	}
}
