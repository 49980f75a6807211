/*
 * Base for message item views. It animates a removal by shrinking the item and collapsing its
 * layout height, then runs the caller's callback.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using UnityEngine.UI;
using DG.Tweening;

[RequireComponent(typeof(LayoutElement))]
public abstract class MessageItemBaseView : View {

	private LayoutElement layoutElement;
	private const float REMOVE_MESSAGE_ANIMATION_TIME = 0.2f;

	protected override void Awake(){
		base.Awake();
		layoutElement = GetComponent<LayoutElement>();
	}

	/// <summary>
	/// Both tweens last 0.2 s; only the height tween's completion calls onAnimationCompleted.
	/// </summary>
	protected void RemoveMessageAnimation(Action onAnimationCompleted){
		transform.DOScale( Vector3.zero, REMOVE_MESSAGE_ANIMATION_TIME);
		DOVirtual.Float(layoutElement.preferredHeight, 0, REMOVE_MESSAGE_ANIMATION_TIME, (value)=>{
				layoutElement.preferredHeight = value;
			})
		.OnComplete(()=>{ 
			onAnimationCompleted(); 
		});
	}
}
