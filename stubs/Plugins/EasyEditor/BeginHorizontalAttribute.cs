// Stand-in for EasyEditor: [BeginHorizontal], an editor-only attribute (inspector layout); it does nothing at run time.
using System;

namespace EasyEditor
{
	public class BeginHorizontalAttribute : Attribute
	{
	}
}
