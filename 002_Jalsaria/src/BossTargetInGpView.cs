/*
 * Shows a boss name in the Text on this view's first child. That Text is looked up in Awake, so
 * SetBossTargetDescription must be called after Awake.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class BossTargetInGpView : View {
	private const int BOSS_NAME_TEXT_FICO_ORDER = 0;

	private Text description;

	public void Init(){
		
	}

	protected override void Awake ()
	{
		base.Awake ();
		description = transform.GetChild (BOSS_NAME_TEXT_FICO_ORDER).GetComponent<Text> ();
	}

	public void SetBossTargetDescription(IDCharacters characters){
		description.text = BossBijector.GetBossNameById (characters);
	}
}
