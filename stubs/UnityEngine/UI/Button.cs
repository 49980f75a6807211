// Stand-in for the Unity engine: UI Button; a click (a tap on it) calls the listeners its scene wired to onClick.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Button : Selectable
	{
		public class ButtonClickedEvent : Events.UnityEvent
		{
		}

		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		// As the engine's pointer click: only an active, interactable button answers; a button animated by its Animator
		// gets the transition's triggers, pressed on the finger's down and normal on its release.
		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (!isActiveAndEnabled || !interactable) return;
			Animator transition = GetComponent<Animator>();
			if (transition != null)
			{
				transition.SetTrigger("Pressed");
				transition.SetTrigger("Normal");
			}
			onClick.Invoke();
		}
	}
}
