// Stand-in for EasyEditor: [Message], an editor-only attribute (a message shown in the inspector); it does nothing at run time.
using System;

namespace EasyEditor
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class MessageAttribute : Attribute
	{
		public string text;
		public MessageType messageType;
		public string method;
		public string id;
		public object value;
	}
}
