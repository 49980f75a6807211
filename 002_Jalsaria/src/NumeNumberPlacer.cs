/*
 * Shows a nume's number as pooled digit sprites placed under placeholder transforms. PlaceNumber
 * first despawns the digits currently shown and then spawns the new ones, each with an optional
 * alpha fade. The digit pool is looked up by name on first use and cached. spawnedDigits holds the
 * currently shown digits between calls, and a queued fade-out keeps its own reference to each old
 * digit after that array is cleared. The placeholder is chosen from the digit count and the
 * digit's position.
 */
using UnityEngine;
using DG.Tweening;

public class NumeNumberPlacer:MonoBehaviour
{

	public Transform cifra_1_1_PH;
	public Transform cifra_2_1_PH;
	public Transform cifra_2_2_PH;
	public Transform cifra_3_1_PH;
	public Transform cifra_3_2_PH;
	public Transform cifra_3_3_PH;
	
	private Transform[] spawnedDigits;
	private PathologicalGames.SpawnPool digitsPond;


	public void PlaceNumber(int numberToPlace
	                        ,bool withFade = false
	                        ,float fadeDuration = 1.0f)
	{ 
		TryDespawnCurrentNumber(withFade,fadeDuration);
		TrySpawnNewNumber(numberToPlace,withFade,fadeDuration);
	}

	private void TrySpawnNewNumber(int numberToPlace
	                               ,bool withFade
	                               ,float fadeDuration)
	{
		int[] dividedNumber;

		if (numberToPlace > 999)  //caso in cui il Nume ha un valore maggiore di 999
		{
			// Clamping keeps the number at no more than three digits, which is the most the
			// placeholders cover.
			dividedNumber = NumberUtil.splitNumberIntoDigits(999);
		}
		else
		{
			dividedNumber = NumberUtil.splitNumberIntoDigits(numberToPlace);
		}
		spawnedDigits = new Transform[dividedNumber.Length];

		for (int currentDigit = 0;currentDigit < dividedNumber.Length;currentDigit++)
		{
			spawnedDigits[currentDigit] = spawnDigit(dividedNumber[currentDigit],dividedNumber.Length,currentDigit);            
		}

		if (withFade)
		{
			for (int i = 0;i < spawnedDigits.Length; i++)
			{
				Transform singleDigit = spawnedDigits[i];
				// Alpha is set to zero first, so the tween fades in from invisible rather than
				// from the pooled instance's last alpha.
				immediatelySetAlphaToZero(singleDigit);
				fadeInNumeNumber(singleDigit,fadeDuration);
			}
		}
		
	}

	private Transform spawnDigit(int digitToSpawn,int numberLength,int digitPosInNumber)
	{        
		Transform digit_PH = getDigitParent_PH(numberLength,digitPosInNumber);

		// Digits may be spawned before any despawn has found the pool, so both paths check and
		// fill the cached reference.
		if (digitsPond == null)
		{
			digitsPond = SpawnFinder.findSpanwPool("DigitsPond");
		}
		
		// The prefab is picked by the digit value from WhiteDigits and parented to the
		// placeholder.
		Transform spawned = digitsPond.Spawn(PooledObjects.WhiteDigits[digitToSpawn],digit_PH);

		// The pooled instance is reset to unit scale and zero local position, so it sits exactly
		// on its placeholder.
		spawned.localScale    = Vector2.one;
		spawned.localPosition = Vector2.zero;

		spawned.GetComponent<MeshRenderer>().sortingLayerID = -886827595;
		spawned.GetComponent<MeshRenderer>().sortingOrder   = 30;
		return spawned;
	}

	public void TryDespawnCurrentNumber(bool withFade = false,float fadeDuration = 1f)
	{                               
		if (spawnedDigits != null)
		{
			for (int i = 0;i < spawnedDigits.Length; i++)
			{
				if (digitsPond == null)
				{
					digitsPond = SpawnFinder.findSpanwPool("DigitsPond");
				}
				// Only digits still spawned in the pool are despawned.
				if (digitsPond.IsSpawned(spawnedDigits[i]))
				{                        
					if (withFade)
					{
						Transform oldSpawnedDigit = spawnedDigits[i];
						// Fades out, despawns after fadeDuration, then restores alpha to 1, so the
						// instance is opaque the next time it is spawned. oldSpawnedDigit is
						// declared inside the loop, so each sequence keeps its own digit.
						ObreMex.SuperInvoke.SuperInvoke.CreateSequence().
							AddMethod(() => { fadeOutNumeNumber(oldSpawnedDigit,fadeDuration);},0).
								AddMethod(() => { digitsPond.Despawn(oldSpawnedDigit,digitsPond.transform);},fadeDuration).
								AddMethod(() => { immediatelySetAlphaToOne(oldSpawnedDigit);},0).
								Run();                              
					}
					else
					{
						digitsPond.Despawn(spawnedDigits[i],digitsPond.transform);
					}
				}
			}
			// Cleared right away, even while fade-outs are still queued, so the following spawn
			// starts a fresh array.
			spawnedDigits = null;
		}
	}

	private void fadeInNumeNumber(Transform numberToFadeIn,float fadeDuration)
	{
		tk2dSprite[] digitsSprites = numberToFadeIn.GetComponentsInChildren<tk2dSprite>();
		foreach (tk2dSprite singleSprite in digitsSprites)
		{
			singleSprite.DOFade(1f,fadeDuration);
		}        
	}

	private void fadeOutNumeNumber(Transform numberToFadeOut,float fadeDuration)
	{
		tk2dSprite[] digitsSprites = numberToFadeOut.GetComponentsInChildren<tk2dSprite>();
		foreach (tk2dSprite singleSprite in digitsSprites)
		{
			singleSprite.DOFade(0f,fadeDuration);
		}        
	}

	private void immediatelySetAlphaToOne(Transform numberToReset)
	{
		tk2dSprite[] digitsSprites = numberToReset.GetComponentsInChildren<tk2dSprite>();
		foreach (tk2dSprite singleSprite in digitsSprites)
		{
			singleSprite.color = new Color(singleSprite.color.r,singleSprite.color.g,singleSprite.color.b,1f);
		}
	}

	private void immediatelySetAlphaToZero(Transform numberToReset)
	{
		tk2dSprite[] digitsSprites = numberToReset.GetComponentsInChildren<tk2dSprite>();
		foreach (tk2dSprite singleSprite in digitsSprites)
		{
			singleSprite.color = new Color(singleSprite.color.r,singleSprite.color.g,singleSprite.color.b,0f);
		}
	}

	private Transform getDigitParent_PH(int numberLength
	                                    ,int digitPosInNumber)
	{
		Transform digitParent_PH = null;

		// For example, a two-digit number puts position 0 under cifra_2_1_PH and position 1 under
		// cifra_2_2_PH. A length outside 1 to 3, or an unmatched position, leaves the result null.
		switch (numberLength)
		{
						case 1:
				digitParent_PH = cifra_1_1_PH;
				break;
				
						case 2:
				switch (digitPosInNumber)
				{
								case 0:
						digitParent_PH = cifra_2_1_PH;
						break;
					
								case 1:
						digitParent_PH = cifra_2_2_PH;
						break;
				}
				break;
			
						case 3:
				switch (digitPosInNumber)
				{
								case 0:
						digitParent_PH = cifra_3_1_PH;
						break;
					
								case 1:
						digitParent_PH = cifra_3_2_PH;
						break;
					
								case 2:
						digitParent_PH = cifra_3_3_PH;
						break;
				}
				break;
		}

		return digitParent_PH;

	}


}
