/*
 * Loads a theme prefab from Resources and later dispatches that theme's sound ID through
 * PlayBgmDDDSignal.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class GPThemeControllerView : View
{
	[Inject]
	public PlayBgmDDDSignal playBgmDddSignal{ get; set;}

	private GPTheme currentGpTheme;

	public void Init ()
	{
	}

    /// <summary>
    /// Every call adds a new instance under this transform without removing earlier ones;
    /// PlayGPTheme uses the theme stored last.
    /// </summary>
    public void SetGPTheme(GPTheme gpTheme)
	{
		string resourcePath = GPThemesBijector.GetResourcePath (gpTheme);
		var go = Instantiate(Resources.Load<GameObject> (resourcePath));
		go.transform.SetParent (this.transform);
		currentGpTheme = gpTheme;
	}


	public void PlayGPTheme ()
	{
        playBgmDddSignal.Dispatch(GPThemesBijector.GetSoundID(currentGpTheme));
	}

}
