// Replacement of StrangeIoC: the mediator types bound to one view type.
using System;
using System.Collections.Generic;

namespace strange.extensions.mediation.impl
{
	public class MediationBinding
	{
		internal readonly Type view;
		internal readonly List<Type> mediators = new List<Type>();

		internal MediationBinding(Type view)
		{
			this.view = view;
		}

		public MediationBinding To<T>()
		{
			mediators.Add(typeof(T));
			return this;
		}
	}
}
