// Replacement of StrangeIoC: a promise (no member is called); declared for the namespace the game imports.
namespace strange.extensions.promise.api
{
	public interface IPromise
	{
	}
}
