// Stand-in for the Unity engine: Assert (the game only names its namespace; no check is called).
namespace UnityEngine.Assertions
{
	public static class Assert
	{
	}
}
