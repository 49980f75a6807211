// Stand-in for the Unity engine: WebCamDevice, a camera of the device.
namespace UnityEngine
{
	public struct WebCamDevice
	{
		public string name { get; internal set; }
		public bool isFrontFacing { get; internal set; }
	}
}
