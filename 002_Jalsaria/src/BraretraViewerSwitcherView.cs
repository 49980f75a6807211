/*
 * Animates the selfie viewer in and out. init caches the BraretraViewer and hides the panel.
 * ShowBraretraViewerUI sets the scene to the picture viewer, activates the panel, and tweens
 * transitionImage from 0.3 scale at the tap position to full size at the local origin while fading
 * it in. DestroyBraretraViewerUI runs the reverse, sets the scene to MAP, and deactivates the
 * panel after the fade-out. Both exit paths return to startPosition, so show must run first.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using DG.Tweening;
using ObreMex.SuperInvoke;

public class BraretraViewerSwitcherView : View{
	
	public RawImage transitionImage;
	public GameObject braretraViewerGo;
	public float FadeInDuration = 0.3f;
	public float FadeOutDuration = 0.2f;

	private BraretraViewer braretraViewer;
	private Vector2 startPosition;

	[Inject]
	public IGameFlowModel gameFlowModel { get; set; }

	//----METHODS

	public void init(){
		braretraViewer = braretraViewerGo.GetComponent<BraretraViewer> ();

		// Starts hidden; ShowBraretraViewerUI activates it.
		this.gameObject.SetActive (false);
	}

	public void ShowBraretraViewerUI(IDCharacters bossId, Texture2D textureToShow, Vector2 startPosition){
		gameFlowModel.CurrentScene = SceneType.BRARETRA_PICTURE_VIEWER;
		this.gameObject.SetActive (true);
		this.startPosition = startPosition;
		this.braretraViewerGo.transform.localPosition = Vector2.zero;

        this.braretraViewer.SetBossID (bossId);
		
		this.transitionImage.transform.localScale = new Vector3(0.3f, 0.3f);
		this.transitionImage.texture = textureToShow;
		this.transitionImage.transform.position = startPosition;
		
		// Buttons pop in 0.1 s after the image starts its FadeInDuration tween.
		SuperInvoke.Run (braretraViewer.ShowUIButtons, 0.1f);
		this.transitionImage.DOFade (1.0f, FadeInDuration);
		this.transitionImage.transform.DOScale (Vector3.one, FadeInDuration);
		this.transitionImage.transform.DOLocalMove (Vector2.zero, FadeInDuration);
	}

	public void DestroyBraretraViewerUI(){
		gameFlowModel.CurrentScene = SceneType.MAP;
		this.braretraViewer.HideUIButtons ();
		
		this.transitionImage.DOFade (0.0f, FadeOutDuration);
		this.transitionImage.transform.DOScale (new Vector3(0.3f, 0.3f), FadeOutDuration);
		// startPosition is a world position, so the return uses DOMove, while the entry moves to
		// the local origin with DOLocalMove.
		this.transitionImage.transform.DOMove (startPosition, FadeOutDuration);
		
		// Deferred by FadeOutDuration so that the texture is cleared and the panel hidden only
		// once the shrink and fade end. UnloadUnusedAssets then frees the released texture if
		// nothing else references it.
		SuperInvoke.Run (delegate {
			this.transitionImage.texture = null;
			this.gameObject.SetActive (false);
			Resources.UnloadUnusedAssets();
		}, FadeOutDuration);
    }

    /// <summary>
    /// Resets at once to the state ShowBraretraViewerUI starts from: alpha 0, scale 0.3, at
    /// startPosition.
    /// </summary>
    public void DestroyBraretraViewerUIImmediately()
    {
		this.braretraViewer.HideUIButtonsImmediately ();
		this.transitionImage.color = new Color (this.transitionImage.color.r, this.transitionImage.color.g, this.transitionImage.color.b, 0.0f);
		this.transitionImage.transform.localScale = new Vector3(0.3f, 0.3f);
		this.transitionImage.transform.position = startPosition;
        this.transitionImage.texture = null;
        this.gameObject.SetActive(false);
    }
}
