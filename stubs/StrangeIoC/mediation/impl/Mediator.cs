// Replacement of StrangeIoC: a mediator, the component that links a view to the context; OnRegister once injected, OnRemove when its view goes.
using UnityEngine;

namespace strange.extensions.mediation.impl
{
	public class Mediator : MonoBehaviour
	{
		public virtual void OnRegister()
		{
		}

		public virtual void OnRemove()
		{
		}
	}
}
