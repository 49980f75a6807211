// Replacement of StrangeIoC: injects a view that registers with the context and gives it its mediators (components beside it, injected with the view, then OnRegister).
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
	}
}
