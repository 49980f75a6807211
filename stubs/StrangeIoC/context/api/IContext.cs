// Replacement of StrangeIoC: a context, owned by its ContextView.
namespace strange.extensions.context.api
{
	public interface IContext
	{
		void AddView(object view);
		void OnRemove();
	}
}
