// Replacement of StrangeIoC: how a context starts: automatically (map bindings, then launch) or with the launch left to the caller.
using System;

namespace strange.extensions.context.api
{
	[Flags]
	public enum ContextStartupFlags
	{
		AUTOMATIC = 0,
		MANUAL_LAUNCH = 2,
	}
}
