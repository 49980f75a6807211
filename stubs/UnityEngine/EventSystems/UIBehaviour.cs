// Stand-in for the Unity engine: UIBehaviour, the base of the UI components.
namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour
	{
	}
}
