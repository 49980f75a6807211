// Replacement of StrangeIoC: the sequencer (no member is called); declared for the namespace the game imports.
namespace strange.extensions.sequencer.api
{
	public interface ISequencer
	{
	}
}
