// Stand-in for EasyTouch (HedgehogTeam.EasyTouch): QuickSwipe, the component a scene puts on an object to hand each
// swipe EasyTouch ends over to the calls wired to its onSwipeAction (triggered at the swipe's end, in any direction).
using System;
using UnityEngine;
using UnityEngine.Events;

namespace HedgehogTeam.EasyTouch
{
	public class QuickSwipe : MonoBehaviour
	{
		[Serializable]
		public class OnSwipeAction : UnityEvent<Gesture>
		{
		}

		public OnSwipeAction onSwipeAction = new OnSwipeAction();

		void OnEnable() { EasyTouch.On_SwipeEnd += On_SwipeEnd; }

		void OnDisable() { EasyTouch.On_SwipeEnd -= On_SwipeEnd; }

		void On_SwipeEnd(Gesture gesture) { onSwipeAction.Invoke(gesture); }
	}
}
