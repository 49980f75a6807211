// Stand-in for EasyEditor: [Visibility], an editor-only attribute (when the inspector shows a field); it does nothing at run time.
using System;

namespace EasyEditor
{
	public class VisibilityAttribute : Attribute
	{
		public string id;
		public object value;
		public string method;

		public VisibilityAttribute()
		{
		}

		public VisibilityAttribute(string method)
		{
			this.method = method;
		}
	}
}
