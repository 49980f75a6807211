// Replacement of StrangeIoC: injects a view that registers with the context and gives it its mediators (components beside it, injected with the view, then OnRegister);
// as Strange's injectViewAndChildren, the views below it not yet registered (and under no other context) are registered first.
using System;
using System.Collections.Generic;
using strange.extensions.injector.impl;

namespace strange.extensions.mediation.impl
{
	public class MediationBinder
	{
		readonly InjectionBinder injectionBinder;
		readonly Dictionary<Type, MediationBinding> bindings = new Dictionary<Type, MediationBinding>();

		public MediationBinder(InjectionBinder injectionBinder)
		{
			this.injectionBinder = injectionBinder;
		}

		public MediationBinding Bind<T>()
		{
			MediationBinding binding;
			if (!bindings.TryGetValue(typeof(T), out binding))
				bindings[typeof(T)] = binding = new MediationBinding(typeof(T));
			return binding;
		}

		internal void Register(View view)
		{
			View[] children = view.GetComponentsInChildren<View>();
			for (int i = children.Length - 1; i >= 0; i--)
				if (!children[i].registeredWithContext && UnderNoOtherContext(children[i], view))
				{
					children[i].registeredWithContext = true;
					Register(children[i]);
				}
			injectionBinder.Inject(view);
			MediationBinding binding;
			if (!bindings.TryGetValue(view.GetType(), out binding)) return;
			Dictionary<Type, object> given = new Dictionary<Type, object> { { binding.view, view } };
			foreach (Type type in binding.mediators)
			{
				Mediator mediator = (Mediator)view.gameObject.AddComponent(type);
				injectionBinder.Inject(mediator, given);
				view.mediators.Add(mediator);
				mediator.OnRegister();
			}
		}

		static bool UnderNoOtherContext(View child, View view)
		{
			for (UnityEngine.Transform t = child.transform; t != null && t != view.transform; t = t.parent)
				if (t.GetComponent<strange.extensions.context.impl.ContextView>() != null) return false;
			return true;
		}
	}
}
