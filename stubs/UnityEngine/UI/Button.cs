// Stand-in for the Unity engine: UI Button.
namespace UnityEngine.UI
{
	public class Button : Selectable
	{
	}
}
