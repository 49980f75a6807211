/*
 * Debug helper that swaps the selfie sprite between two sprite collections on horizontal swipes. A
 * right swipe uses selfieWithSfumatCollection and a left swipe uses selfieNoSfumatCollection,
 * keeping the same sprite id.
 */
using UnityEngine;

public class ChangeSelfieBraretraDebug : MonoBehaviour {
	
	public Transform selfie_PH;
	public tk2dSpriteCollectionData selfieWithSfumatCollection;
	public tk2dSpriteCollectionData selfieNoSfumatCollection;
	
	private tk2dSprite selfieImage;
	
	private void Awake ()
	{
		// EasyTouch events are static, so the handler is removed in OnDestroy to stop calls
		// reaching a destroyed object.
		HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd += CheckSwipe;
	}
	
	private void OnDestroy ()
	{
		HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd -= CheckSwipe;
	}
	
	private void CheckSwipe (HedgehogTeam.EasyTouch.Gesture gestureInfo) 
	{
		if(gestureInfo.swipe == HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Right)
		{
			SwitchSelfieImage(selfieWithSfumatCollection);
			
		}else if(gestureInfo.swipe == HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection.Left)
		{
			SwitchSelfieImage(selfieNoSfumatCollection);
		}
	}
	
	private void SwitchSelfieImage (tk2dSpriteCollectionData collectionData)
	{
		GrabSelfieImage();
		
		// The id is checked only against selfieWithSfumatCollection, and the sprite stays as it is
		// if the id is not valid there.
		if(selfieWithSfumatCollection.IsValidSpriteId(selfieImage.spriteId))
		{
			selfieImage.SetSprite(collectionData, selfieImage.spriteId);
		}
	}
	
	private void GrabSelfieImage ()
	{
		if(selfieImage == null)
		{
			selfieImage = selfie_PH.GetComponentInChildren<tk2dSprite>();
		}
	}
	
}
