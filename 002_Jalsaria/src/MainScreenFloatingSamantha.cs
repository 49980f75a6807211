/*
 * Makes Samantha blink when tapped. A SuperInvoke sequence drives three things in step: the lash
 * object's local x, the eyelid clip height (which also resizes the lash-line parent) and the
 * lash-line sprite width. It first widens slightly, with the lid going from -0.3 to -0.5 and the
 * width from 240 to 255. It then closes, with the lid going to -1 and the width to 20, waits 0.13
 * s, and reopens in two steps to a lid of -0.3 and a width of 240.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;
using DG.Tweening;

public class MainScreenFloatingSamantha : MainScreenFloatingNume 
{

	private const float OpenTimeSeconds = 0.25f;
	private const float CloseTimeSeconds = 0.2f;

	public RectTransform lineaCiglia_Parent_PH;
	public tk2dSlicedSprite lineaCiglia;
	public tk2dClippedSprite palpebra;
	public Transform ciglia;

	private ISuperInvokeSequence samanthaAnimSequence;

	protected override void CreateAnimation ()
	{
		
		samanthaAnimSequence = SuperInvoke.CreateSequence ()
			.AddMethod (() => { ciglia.DOLocalMoveX (-10, 0.04f, false); }, 0)
			.AddMethod (() => { DOVirtual.Float (-0.3f, -0.5f, 0.04f, OnSamathaPalpebraSizeUpdated); }, 0) 
			.AddMethod (() => { DOVirtual.Float (240, 255, 0.04f, OnSamanthaLineaCigliaSizeUpdate); }, 0)


			.AddMethod (() => { DOVirtual.Float (-0.5f, -1f, 0.089999996f, OnSamathaPalpebraSizeUpdated).SetEase (Ease.Linear); }, 0.03f) 
			.AddMethod (() => { DOVirtual.Float (255, 20, 0.099999994f, OnSamanthaLineaCigliaSizeUpdate).SetEase (Ease.Linear); }, 0) 
			.AddMethod (() => { ciglia.DOLocalMoveX (-1, 0.099999994f, false).SetEase (Ease.Linear); }, 0)
			//Close



			.AddDelay (0.13f) 
			.AddMethod (() => { ciglia.DOLocalMoveX (-10f, 0.1f, false).SetEase (Ease.Linear); }, 0)

			.AddMethod (() => { DOVirtual.Float (-1, -0.5f, 0.112500004f, OnSamathaPalpebraSizeUpdated); }, 0) 
			.AddMethod (() => { DOVirtual.Float (20, 255, 0.125f, OnSamanthaLineaCigliaSizeUpdate); }, 0) 

			.AddMethod (() => { DOVirtual.Float (-0.5f, -0.3f, 0.05f, OnSamathaPalpebraSizeUpdated).SetEase (Ease.Linear); }, 0.112500004f) 
			.AddMethod (() => { DOVirtual.Float (255, 240, 0.05f, OnSamanthaLineaCigliaSizeUpdate).SetEase (Ease.Linear); }, 0) 
			.AddMethod (() => { ciglia.DOLocalMoveX (-9f, 0.05f, false).SetEase (Ease.Linear); }, 0)
			;
		//ciglia -10 a -1
		//lineaCiglia (SpriteSliced) da 240 → 20
	}

	protected override void StartAnimation()
	{
		samanthaAnimSequence.Run (groupID);
	}

	/// <summary>
	/// Called on every tween update with the current lid value, from about -0.3 when open to -1
	/// when closed.
	/// </summary>
	private void OnSamathaPalpebraSizeUpdated(float value)
	{
		palpebra.ClipRect = new Rect (0, 1, 1, value);
		// The parent's height is the lid value times its width, made positive with Abs because the
		// values are negative. For example, a width of 100 at -0.5 gives a height of 50.
		lineaCiglia_Parent_PH.sizeDelta = new Vector2 (lineaCiglia_Parent_PH.sizeDelta.x, Mathf.Abs ((lineaCiglia_Parent_PH.sizeDelta.x) * value));
	}

	private void OnSamanthaLineaCigliaSizeUpdate(float value)
	{
		// Vector2 is a struct, so the copy is edited and then written back to take effect.
		var lineaCigliaDims = lineaCiglia.dimensions;
		lineaCigliaDims.x = value;
		lineaCiglia.dimensions = lineaCigliaDims;
	}



}
