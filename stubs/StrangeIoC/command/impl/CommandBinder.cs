// Replacement of StrangeIoC: runs the commands bound to a signal when the context's instance of that signal is dispatched; its arguments are injectable by type.
using System;
using System.Collections.Generic;
using strange.extensions.injector.impl;
using strange.extensions.signal.api;

namespace strange.extensions.command.impl
{
	public class CommandBinder
	{
		readonly InjectionBinder injectionBinder;
		readonly Dictionary<Type, CommandBinding> bindings = new Dictionary<Type, CommandBinding>();
		// Retained commands are kept here until they finish.
		readonly HashSet<Command> running = new HashSet<Command>();

		public CommandBinder(InjectionBinder injectionBinder)
		{
			this.injectionBinder = injectionBinder;
		}

		/// <summary>The signal is the one the context injects; a signal nobody bound becomes a singleton of this context.</summary>
		public CommandBinding Bind<T>()
		{
			CommandBinding binding;
			if (bindings.TryGetValue(typeof(T), out binding)) return binding;
			if (injectionBinder.GetBinding(typeof(T)) == null) injectionBinder.Bind(typeof(T)).ToSingleton();
			binding = bindings[typeof(T)] = new CommandBinding();
			binding.signal = (IBaseSignal)injectionBinder.GetInstance(typeof(T));
			binding.listener = (signal, args) => ReactTo(binding, args);
			binding.signal.AddListener(binding.listener);
			return binding;
		}

		void ReactTo(CommandBinding binding, object[] args)
		{
			if (binding.isOnce) Unbind(binding);
			Dictionary<Type, object> given = new Dictionary<Type, object>();
			Type[] types = binding.signal.GetTypes();
			for (int i = 0; i < types.Length; i++) given[types[i]] = args[i];
			List<Type> commands = new List<Type>(binding.commands);
			if (binding.isSequence)
				RunFrom(commands, 0, given);
			else
				foreach (Type type in commands) Run(type, given, null);
		}

		void RunFrom(List<Type> commands, int index, Dictionary<Type, object> given)
		{
			if (index < commands.Count)
				Run(commands[index], given, command => { if (!command.failed) RunFrom(commands, index + 1, given); });
		}

		void Run(Type type, Dictionary<Type, object> given, Action<Command> next)
		{
			Command command = (Command)Activator.CreateInstance(type, true);
			injectionBinder.Inject(command, given);
			command.done = c => { running.Remove(c); if (next != null) next(c); };
			running.Add(command);
			command.Execute();
			command.Finish();
		}

		void Unbind(CommandBinding binding)
		{
			binding.signal.RemoveListener(binding.listener);
			foreach (KeyValuePair<Type, CommandBinding> pair in bindings)
				if (pair.Value == binding) { bindings.Remove(pair.Key); break; }
		}

		/// <summary>When the context goes, its commands stop listening (a cross-context signal outlives it).</summary>
		internal void OnRemove()
		{
			foreach (CommandBinding binding in new List<CommandBinding>(bindings.Values)) Unbind(binding);
		}
	}
}
