// Replacement of StrangeIoC: a context with injection, command and mediation binders; the first one made is the cross-context root whose CrossContext bindings every context sees.
using System;
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.impl
{
	public class MVCSContext : IContext
	{
		/// <summary>The cross-context root: the first context made (again after it is removed).</summary>
		public static MVCSContext firstContext { get; private set; }
		readonly Dictionary<Type, InjectionBinding> crossContextBindings;

		public MonoBehaviour contextView { get; private set; }
		public InjectionBinder injectionBinder { get; private set; }
		public CommandBinder commandBinder { get; private set; }
		public MediationBinder mediationBinder { get; private set; }

		public MVCSContext(MonoBehaviour view) : this(view, ContextStartupFlags.AUTOMATIC)
		{
		}

		/// <summary>Maps the bindings, injects the context view, then launches unless MANUAL_LAUNCH.</summary>
		public MVCSContext(MonoBehaviour view, ContextStartupFlags flags)
		{
			contextView = view;
			if (firstContext == null || firstContext.contextView == null)
			{
				firstContext = this;
				crossContextBindings = new Dictionary<Type, InjectionBinding>();
			}
			ContextView owner = view as ContextView;
			if (owner != null) owner.context = this;
			injectionBinder = new InjectionBinder(firstContext.crossContextBindings);
			commandBinder = new CommandBinder(injectionBinder);
			mediationBinder = new MediationBinder(injectionBinder);
			mapBindings();
			injectionBinder.Inject(view);
			// As Strange's postBindings: the views already under the context view are mediated before the launch.
			foreach (View child in view.GetComponentsInChildren<View>())
				if (!child.registeredWithContext) child.RegisterWithContext(false);
			if ((flags & ContextStartupFlags.MANUAL_LAUNCH) == 0) Launch();
		}

		protected virtual void mapBindings()
		{
		}

		public virtual void Launch()
		{
		}

		public void AddView(object view)
		{
			mediationBinder.Register((View)view);
		}

		public void OnRemove()
		{
			commandBinder.OnRemove();
			if (firstContext == this) firstContext = null;
		}
	}
}
