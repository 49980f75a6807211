// Stand-in for 2D Toolkit: tk2dSpriteAnimator, holds its clips and which one is playing (frames are not drawn).
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
	public List<tk2dSpriteAnimationClip> clips = new List<tk2dSpriteAnimationClip>();
	public int defaultClipId;

	public tk2dSpriteAnimationClip CurrentClip { get; private set; }
	public bool Playing { get; private set; }

	// The clip played by Play(); an animator with no clips holds a blank one (missing art).
	public tk2dSpriteAnimationClip DefaultClip
	{
		get
		{
			if (clips.Count == 0) clips.Add(new tk2dSpriteAnimationClip { name = "" });
			return clips[defaultClipId >= 0 && defaultClipId < clips.Count ? defaultClipId : 0];
		}
	}

	// The clip of that name; a blank one of that name is added when the animator has none (missing art).
	public tk2dSpriteAnimationClip GetClipByName(string name)
	{
		tk2dSpriteAnimationClip clip = clips.Find(c => c.name == name);
		if (clip == null)
		{
			clip = new tk2dSpriteAnimationClip { name = name };
			clips.Add(clip);
		}
		return clip;
	}

	public void Play()
	{
		Play(DefaultClip);
	}

	public void Play(tk2dSpriteAnimationClip clip)
	{
		CurrentClip = clip;
		Playing = clip != null;
	}

	public void Stop()
	{
		Playing = false;
	}

	// Stops, back on the clip's first frame.
	public void StopAndResetFrame()
	{
		Playing = false;
	}
}
