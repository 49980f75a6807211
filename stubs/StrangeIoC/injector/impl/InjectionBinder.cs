// Replacement of StrangeIoC: a context's injector: its own bindings, then the cross-context ones; property injection then [PostConstruct]; what it makes is injected from the context that asks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using strange.extensions.injector.api;

namespace strange.extensions.injector.impl
{
	public class InjectionBinder : IInjectionBinder
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		readonly Dictionary<Type, InjectionBinding> bindings = new Dictionary<Type, InjectionBinding>();
		internal readonly Dictionary<Type, InjectionBinding> cross;

		/// <param name="cross">The cross-context bindings, shared by every context of the cross-context root.</param>
		public InjectionBinder(Dictionary<Type, InjectionBinding> cross)
		{
			this.cross = cross;
		}

		public InjectionBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		/// <summary>A type bound again in the same context keeps its binding (and its singleton), re-configured by the chain.</summary>
		public InjectionBinding Bind(Type key)
		{
			InjectionBinding binding;
			if (!bindings.TryGetValue(key, out binding))
				bindings[key] = binding = new InjectionBinding(this, key);
			return binding;
		}

		public InjectionBinding GetBinding(Type key)
		{
			InjectionBinding binding;
			if (bindings.TryGetValue(key, out binding) || cross.TryGetValue(key, out binding)) return binding;
			return null;
		}

		public T GetInstance<T>()
		{
			return (T)GetInstance(typeof(T));
		}

		public object GetInstance(Type type)
		{
			InjectionBinding binding = GetBinding(type);
			if (binding == null)
				throw new InjectionException("StrangeIoC: no binding for type " + type.FullName);
			return binding.GetInstance(this);
		}

		public void Inject(object target)
		{
			Inject(target, null);
		}

		/// <param name="given">Instances given by type for this target only (signal arguments, the mediated view).</param>
		public void Inject(object target, IDictionary<Type, object> given)
		{
			Type type = target.GetType();
			foreach (PropertyInfo p in type.GetProperties(Members))
			{
				if (!Attribute.IsDefined(p, typeof(InjectAttribute))) continue;
				object v;
				if (given == null || !given.TryGetValue(p.PropertyType, out v))
				{
					InjectionBinding binding = GetBinding(p.PropertyType);
					if (binding == null)
						throw new InjectionException("StrangeIoC: no binding for type " + p.PropertyType.FullName + ", injected into " + type.FullName + "." + p.Name);
					v = binding.GetInstance(this);
				}
				p.SetValue(target, v);
			}
			foreach (MethodInfo m in type.GetMethods(Members).Where(m => m.IsDefined(typeof(PostConstructAttribute), true)).OrderBy(m => Depth(m.DeclaringType)))
				m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		static int Depth(Type t)
		{
			int d = 0;
			for (; t != null; t = t.BaseType) d++;
			return d;
		}
	}
}
