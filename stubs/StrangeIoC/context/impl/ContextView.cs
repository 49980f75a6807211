// Replacement of StrangeIoC: the MonoBehaviour at the root of a context's hierarchy; it owns the context and removes it when destroyed.
using strange.extensions.context.api;
using UnityEngine;

namespace strange.extensions.context.impl
{
	public class ContextView : MonoBehaviour
	{
		public IContext context { get; set; }

		protected virtual void OnDestroy()
		{
			if (context != null) context.OnRemove();
		}
	}
}
