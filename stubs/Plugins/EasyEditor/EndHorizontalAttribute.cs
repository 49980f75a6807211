// Stand-in for EasyEditor: [EndHorizontal], an editor-only attribute (inspector layout); it does nothing at run time.
using System;

namespace EasyEditor
{
	public class EndHorizontalAttribute : Attribute
	{
	}
}
