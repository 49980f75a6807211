// Replacement of StrangeIoC: a view registers with the nearest context above it in the hierarchy on Awake (else on Start, falling back to the cross-context root); its mediators are removed when it is destroyed.
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
	public class View : MonoBehaviour
	{
		internal readonly List<Mediator> mediators = new List<Mediator>();
		internal bool registeredWithContext;

		protected virtual void Awake()
		{
			if (!registeredWithContext) RegisterWithContext(false);
		}

		protected virtual void Start()
		{
			if (!registeredWithContext) RegisterWithContext(true);
		}

		protected virtual void OnDestroy()
		{
			foreach (Mediator mediator in mediators.ToArray())
			{
				mediator.OnRemove();
				Destroy(mediator);
			}
			mediators.Clear();
		}

		internal void RegisterWithContext(bool finalTry)
		{
			IContext context = null;
			for (Transform t = transform; t != null && context == null; t = t.parent)
			{
				ContextView contextView = t.GetComponent<ContextView>();
				if (contextView != null) context = contextView.context;
			}
			if (context == null && finalTry) context = MVCSContext.firstContext;
			if (context == null)
			{
				if (finalTry) throw new MediationException("StrangeIoC: view " + GetType().FullName + " on " + name + " found no context");
				return;
			}
			registeredWithContext = true;
			context.AddView(this);
		}
	}
}
