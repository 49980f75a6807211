// Stand-in for the Unity engine: Behaviour, a component that can be enabled (a MonoBehaviour gets OnEnable/OnDisable).
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour mb && (object)gameObject != null) Lifecycle.Refresh(mb);
			}
		}

		public bool isActiveAndEnabled { get { return isEnabled && gameObject != null && gameObject.activeInHierarchy; } }
	}
}
