// Replacement of StrangeIoC: one injection binding (key type, concrete type, singleton, value, cross-context).
using System;
using strange.extensions.injector.api;

namespace strange.extensions.injector.impl
{
	public class InjectionBinding
	{
		readonly InjectionBinder owner;
		readonly Type key;
		Type concrete;
		bool isSingleton;
		object value;

		internal InjectionBinding(InjectionBinder owner, Type key)
		{
			this.owner = owner;
			this.key = key;
			concrete = key;
		}

		public InjectionBinding To<T>()
		{
			if (concrete != typeof(T)) value = null;
			concrete = typeof(T);
			return this;
		}

		public InjectionBinding ToSingleton()
		{
			isSingleton = true;
			return this;
		}

		public InjectionBinding ToValue(object o)
		{
			value = o;
			isSingleton = true;
			return this;
		}

		/// <summary>Makes the binding seen by every context (it goes to the cross-context root).</summary>
		public InjectionBinding CrossContext()
		{
			owner.cross[key] = this;
			return this;
		}

		/// <summary>The singleton or value, else a new instance of the concrete type, injected by the context that asks for it.</summary>
		internal object GetInstance(InjectionBinder injector)
		{
			if (value != null) return value;
			if (concrete.IsAbstract || concrete.IsInterface)
				throw new InjectionException("StrangeIoC: " + key.FullName + " is bound to " + concrete.FullName + ", which cannot be instantiated");
			object o = Activator.CreateInstance(concrete, true);
			if (isSingleton) value = o;
			injector.Inject(o);
			return o;
		}
	}
}
