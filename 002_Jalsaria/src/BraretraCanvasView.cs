using strange.extensions.mediation.impl;

/// <summary>
/// Canvas whose OFF toggle tears down the viewer UI at once through the switcher it holds.
/// </summary>
public class BraretraCanvasView : ToggleeView {

	public BraretraViewerSwitcherView braretraViewerSwitcherView;

	public void init(){
		goToggleeName = GOToggleeName.BRARETRA_CANVAS;
	}

	/// <summary>
	/// Needs braretraViewerSwitcherView assigned in the inspector, or the call here fails.
	/// </summary>
	public void DisableIstantly(){
		braretraViewerSwitcherView.DestroyBraretraViewerUIImmediately ();
	}
}
