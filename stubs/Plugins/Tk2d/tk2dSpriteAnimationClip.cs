// Stand-in for 2D Toolkit: tk2dSpriteAnimationClip, a named sprite animation with its speed and wrap mode.
public class tk2dSpriteAnimationClip
{
	public enum WrapMode
	{
		Loop
	}

	public string name;
	public float fps = 30f;
	public WrapMode wrapMode = WrapMode.Loop;
}
