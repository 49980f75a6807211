// Stand-in for EasyEditor: MessageType, the kind of an inspector message.
namespace EasyEditor
{
	public enum MessageType
	{
		Error
	}
}
