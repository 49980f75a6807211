// Replacement of StrangeIoC: the commands bound to one signal type, run in parallel (default) or in sequence, once or on every dispatch.
using System;
using System.Collections.Generic;
using strange.extensions.signal.api;

namespace strange.extensions.command.impl
{
	public class CommandBinding
	{
		internal readonly List<Type> commands = new List<Type>();
		internal bool isOnce, isSequence;
		internal IBaseSignal signal;
		internal Action<IBaseSignal, object[]> listener;

		public CommandBinding To<T>()
		{
			commands.Add(typeof(T));
			return this;
		}

		public CommandBinding Once()
		{
			isOnce = true;
			return this;
		}

		public CommandBinding InParallel()
		{
			isSequence = false;
			return this;
		}

		public CommandBinding InSequence()
		{
			isSequence = true;
			return this;
		}
	}
}
