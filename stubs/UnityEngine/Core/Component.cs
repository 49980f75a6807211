// Stand-in for the Unity engine: Component, a part attached to a GameObject.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject == null ? null : gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }

		public void SendMessageUpwards(string methodName) { gameObject.SendMessageUpwards(methodName); }
	}
}
