// Stand-in for EasyEditor: [Inspector], an editor-only attribute (inspector grouping); it does nothing at run time.
using System;

namespace EasyEditor
{
	public class InspectorAttribute : Attribute
	{
		public string group;
	}
}
