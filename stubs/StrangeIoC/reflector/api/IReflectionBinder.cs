// Replacement of StrangeIoC: the reflection binder (no member is called); declared for the namespace the game imports.
namespace strange.extensions.reflector.api
{
	public interface IReflectionBinder
	{
	}
}
