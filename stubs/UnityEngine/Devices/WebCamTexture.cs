// Stand-in for the Unity engine: WebCamTexture; one stand-in front camera whose frames are blank (black) at the requested size.
namespace UnityEngine
{
	public sealed class WebCamTexture : Texture
	{
		const string StandInCamera = "Stand-in Camera";

		readonly int requestedWidth;
		readonly int requestedHeight;

		public static WebCamDevice[] devices
		{
			get { return new[] { new WebCamDevice { name = StandInCamera, isFrontFacing = true } }; }
		}

		public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
		{
			this.deviceName = deviceName;
			this.requestedWidth = requestedWidth;
			this.requestedHeight = requestedHeight;
			width = 16;
			height = 16;
		}

		public string deviceName { get; set; }

		public bool isPlaying { get; private set; }

		// A frame is there every frame while a known camera plays.
		public bool didUpdateThisFrame { get { return isPlaying && deviceName == StandInCamera; } }

		public int videoRotationAngle { get { return 0; } }

		public void Play()
		{
			isPlaying = true;
			if (deviceName == StandInCamera)
			{
				width = requestedWidth;
				height = requestedHeight;
			}
		}

		public void Pause() { isPlaying = false; }

		public void Stop() { isPlaying = false; }

		public Color32[] GetPixels32()
		{
			Color32[] frame = new Color32[width * height];
			for (int i = 0; i < frame.Length; i++) frame[i].a = 255;
			return frame;
		}
	}
}
