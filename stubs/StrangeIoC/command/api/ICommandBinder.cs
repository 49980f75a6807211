// Replacement of StrangeIoC: the command binder's interface (signal type -> commands).
using strange.extensions.command.impl;

namespace strange.extensions.command.api
{
	public interface ICommandBinder
	{
		CommandBinding Bind<T>();
	}
}
