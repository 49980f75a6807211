// Replacement of StrangeIoC: the mediation binder's interface (view type -> mediator types).
using strange.extensions.mediation.impl;

namespace strange.extensions.mediation.api
{
	public interface IMediationBinder
	{
		MediationBinding Bind<T>();
	}
}
