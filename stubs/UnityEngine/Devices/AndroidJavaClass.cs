// Stand-in for the Unity engine: AndroidJavaClass, a Java class over the Android bridge (no Java here: does nothing).
namespace UnityEngine
{
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
