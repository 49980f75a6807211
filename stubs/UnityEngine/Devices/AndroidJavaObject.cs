// Stand-in for the Unity engine: AndroidJavaObject, a Java object over the Android bridge; there is no Java here, so it holds its class name and does nothing.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public T GetStatic<T>(string fieldName) { return default(T); }

		public void CallStatic(string methodName, params object[] args) { }
	}
}
