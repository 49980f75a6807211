/*
 * Names itself as the main-screen animation starter toggle target. When told the state is ACTIVE
 * it fires EnterInScene on the title, Samantha and Benny animators; other states do nothing.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;

public class MainScreenAnimStarterView : ToggleeView
{
	public Animator TitleAnim;
	public Animator SamanthaAnim;
	public Animator BennyAnim;

	public void init()
	{
		goToggleeName = GOToggleeName.MAINSCREEN_ANIM_STARTER_CONTAINER;
	}

	public void ComponentsEnterInScene(ToggleState toggleState)
	{

		bool performEnter = toggleState == ToggleState.ACTIVE;
		if (performEnter == true) 
		{
			TitleAnim.SetTrigger ("EnterInScene");
			SamanthaAnim.SetTrigger ("EnterInScene");
			BennyAnim.SetTrigger ("EnterInScene");
		}
	}
}
