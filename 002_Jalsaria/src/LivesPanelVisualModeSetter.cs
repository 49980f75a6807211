/*
 * Drives the look of a lives panel: which heart, particle set and group of characters shows, the
 * lives count drawn as spawned digit objects, the countdown and description texts, the refill and
 * video buttons, and the animated height of the background sprite. Callers set each piece
 * separately through public setters. The class keeps no lives state except the last count drawn
 * and the digit objects spawned for it, which it needs in order to despawn them on the next
 * change. Awake must run before UpdateLivesNumberValue, because it sizes the array that holds the
 * in-character digits.
 */
using DG.Tweening;
using ObreMex.SuperInvoke;
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

public class LivesPanelVisualModeSetter : MonoBehaviour
{
	private enum NUME_STATE
	{
		HAPPY,
		NORMAL,
		SAD
	}

	/// <summary>
	/// Values are background heights: 0x384 is 900, 0x45B is 1115 and 0x4D3 is 1235, matching the
	/// PANEL_BACKGROUND_SIZE constants; UpdatePanelSize casts them to int.
	/// </summary>
	private enum PANEL_SIZE
	{
		MINIMIZED = 0x384,
		MAXIMIZED = 0x45B,
		MAXIMIZED_WITH_VIDEO = 0x4D3
	}

	private const int LIVES_QUANTITY_ORDER_LAYER = 410;

	private const float DELAY_FOR_REFILL_EXPLOSION = 0.3f;

	private const float PANEL_RESIZING_ANIM_DURATION = 0.5f;

	private const int PANEL_BACKGROUND_SIZE_MINIMIZED = 900;

	private const int PANEL_BACKGROUND_SIZE_MAXIMIZED = 1115;

	private const int PANEL_BACKGROUND_SIZE_MAXIMIZED_WITH_VIDEO = 1235;

	public tk2dSlicedSprite panelBackgroundSprite;

	[Header("Heart")]
	public GameObject fullHeart;

	public GameObject brokenHeart;

	public Rigidbody2D livesLifterHeartRigidbody2D;

	[Header("Numes")]
	public GameObject[] happyNumes;

	public GameObject[] normalNumes;

	public GameObject[] sadNumes;

	public Transform[] numesNumberPH;

	[Header("Particle Systems")]
	public GameObject particleSystemNormal;

	public GameObject particleSystemFullLives;

	public ParticleSystem heartLittleExplosionParticle;

	public ParticleSystem heartsExplosionParticle;

	[Header("Texts")]
	public Text timeText;

	public GameObject descriptionTextGO;

	public Text descriptionText;

	public Transform livesQuantityPH;

	[Header("Buttons")]
	public Transform watchVideoButtonPH;

	public GameObject refillLivesButtonGO;

	/// <summary>
	/// Local position of the big digit's holder for each lives count; only 4 is shifted left. Only
	/// keys 0 to 9 exist, so drawing a count of 10 or more makes the indexer throw
	/// KeyNotFoundException.
	/// </summary>
	private Dictionary<int, Vector2> digitOffsets = new Dictionary<int, Vector2>
	{
		{
			0,
			new Vector2(0f, -0.5f)
		},
		{
			1,
			new Vector2(0f, -0.5f)
		},
		{
			2,
			new Vector2(0f, -0.5f)
		},
		{
			3,
			new Vector2(0f, -0.5f)
		},
		{
			4,
			new Vector2(-2.1f, -0.5f)
		},
		{
			5,
			new Vector2(0f, -0.5f)
		},
		{
			6,
			new Vector2(0f, -0.5f)
		},
		{
			7,
			new Vector2(0f, -0.5f)
		},
		{
			8,
			new Vector2(0f, -0.5f)
		},
		{
			9,
			new Vector2(0f, -0.5f)
		}
	};

	/// <summary>
	/// -1 means no count has been drawn yet, so the first update has nothing to despawn.
	/// </summary>
	private int previousLivesQuantity = -1;

	private Transform previousDigitPH;

	/// <summary>
	/// One entry per numesNumberPH slot, filled with the digit holders spawned for the current
	/// count so they can be despawned at the next change.
	/// </summary>
	private Transform[] previousInNumeDigitPH;

	private void Awake()
	{
		previousInNumeDigitPH = new Transform[numesNumberPH.Length];
	}

	public void UpdateRefillButtonVisibility(bool visibility)
	{
		refillLivesButtonGO.SetActive(visibility);
	}

	public void UpdateVideoButtonVisibility(bool visibility)
	{
		// The background starts growing to 1235 first; 0.1 s later, through SuperInvoke, the
		// button is activated and scaled to one with an overshooting OutBack ease.
		if (visibility)
		{
			UpdatePanelSize(PANEL_SIZE.MAXIMIZED_WITH_VIDEO);
			SuperInvoke.Run(delegate
			{
				watchVideoButtonPH.gameObject.SetActive(true);
				watchVideoButtonPH.DOScale(Vector2.one, 0.4f).SetEase(Ease.OutBack);
			}, 0.1f);
		}
		else
		{
			// Hiding is instant; the scale tween back to zero leaves the button small, so a later
			// show grows from there.
			watchVideoButtonPH.gameObject.SetActive(false);
			watchVideoButtonPH.DOScale(Vector2.zero, 0.4f).SetEase(Ease.OutBack);
		}
	}

	public void UpdateFullHeartVisibility(bool visibility)
	{
		fullHeart.SetActive(visibility);
	}

	public void UpdateBrokenHeartVisibility(bool visibility)
	{
		brokenHeart.SetActive(visibility);
	}

	public void AnimateLiftLivesButton()
	{
		// Turning off isKinematic hands the heart to the physics engine so it starts moving; call
		// ResetLiftLivesButton first to start it from the same place.
		livesLifterHeartRigidbody2D.isKinematic = false;
	}

	public void ResetLiftLivesButton()
	{
		// Kinematic again so physics stops moving the heart while it is put back at local (-5,
		// 20).
		livesLifterHeartRigidbody2D.isKinematic = true;
		livesLifterHeartRigidbody2D.transform.localPosition = new Vector3(-5f, 20f);
		livesLifterHeartRigidbody2D.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
	}

	public void UpdateLivesNumberValue(int currentLives)
	{
		// A repeated count returns at once, so spawned digits are swapped only when the number
		// changes.
		if (previousLivesQuantity != currentLives)
		{
			string sortingLayerName = GetComponent<Canvas>().sortingLayerName;
			// Only a positive previous count ever spawned a big digit, so 0 and -1 skip this
			// despawn.
			if (previousLivesQuantity != -1 && previousLivesQuantity > 0)
			{
				NumberGOsCreator.getIstance().DespawnNumber(previousLivesQuantity, previousDigitPH);
			}
			// A count of 0 draws no big digit; positive counts move the holder by digitOffsets
			// first. Example: going from 3 to 4 despawns the 3, shifts the holder to (-2.1, -0.5)
			// and spawns a 4 at order 410 in the canvas's sorting layer.
			if (currentLives > 0)
			{
				livesQuantityPH.localPosition = digitOffsets[currentLives];
				previousDigitPH = NumberGOsCreator.getIstance().CreateAndPutNumber(currentLives, livesQuantityPH, sortingLayerName, 410);
			}
			// In-character digits are spawned for every count including 0, so any previous count
			// other than -1 has some to despawn.
			if (previousLivesQuantity != -1)
			{
				Transform[] array = previousInNumeDigitPH;
				foreach (Transform target in array)
				{
					NumberGOsCreator.getIstance().DespawnNumber(previousLivesQuantity, target);
				}
			}
			Transform[] array2 = numesNumberPH;
			for (int j = 0; j < array2.Length; j++)
			{
				previousInNumeDigitPH[j] = NumberGOsCreator.getIstance().CreateAndPutNumber(currentLives, array2[j], sortingLayerName, 410);
			}
			previousLivesQuantity = currentLives;
		}
	}

	public void SetPanelToMaximized()
	{
		UpdatePanelSize(PANEL_SIZE.MAXIMIZED);
	}

	public void SetPanelToMinimized()
	{
		UpdatePanelSize(PANEL_SIZE.MINIMIZED);
	}

	private void UpdatePanelSize(PANEL_SIZE size, bool animation = true)
	{
		// With animation, DOVirtual.Float tweens from the current height to the target over 0.5 s
		// and passes each value to OnPanelBackgroundSizeValueUpdated; OutBack overshoots past the
		// target before settling. Without it, the height jumps at once. The width is kept either
		// way.
		if (animation)
		{
			DOVirtual.Float(panelBackgroundSprite.dimensions.y, (int)size, 0.5f, OnPanelBackgroundSizeValueUpdated).SetEase(Ease.OutBack);
		}
		else
		{
			panelBackgroundSprite.dimensions = new Vector2(panelBackgroundSprite.dimensions.x, (int)size);
		}
	}

	private void OnPanelBackgroundSizeValueUpdated(float value)
	{
		panelBackgroundSprite.dimensions = new Vector2(panelBackgroundSprite.dimensions.x, value);
	}

	public void DisableAllParticles()
	{
		// The two enable methods below keep the normal and full-lives particle objects mutually
		// exclusive; this one turns both off.
		particleSystemNormal.SetActive(false);
		particleSystemFullLives.SetActive(false);
	}

	public void EnableNormalParticleSystem()
	{
		particleSystemNormal.SetActive(true);
		particleSystemFullLives.SetActive(false);
	}

	public void EnableFullLivesParticleSystem()
	{
		particleSystemNormal.SetActive(false);
		particleSystemFullLives.SetActive(true);
	}

	public void PlayLittleExplosion()
	{
		heartLittleExplosionParticle.Play();
	}

	public void SetHappyNumes()
	{
		// The happy state is applied 0.3 s late through SuperInvoke, while normal and sad apply at
		// once, so a normal or sad call made within that delay is switched back to happy when the
		// delayed call runs.
		SuperInvoke.Run(delegate
		{
			UpdateNumeState(NUME_STATE.HAPPY);
		}, 0.3f);
	}

	public void SetNormalNumes()
	{
		UpdateNumeState(NUME_STATE.NORMAL);
	}

	public void SetSadNumes()
	{
		UpdateNumeState(NUME_STATE.SAD);
	}

	private void UpdateNumeState(NUME_STATE state)
	{
		// Each case activates one group and deactivates the other two.
		switch (state)
		{
		case NUME_STATE.HAPPY:
			enableGOsVector(happyNumes);
			disableGOsVector(normalNumes);
			disableGOsVector(sadNumes);
			break;
		case NUME_STATE.NORMAL:
			enableGOsVector(normalNumes);
			disableGOsVector(happyNumes);
			disableGOsVector(sadNumes);
			break;
		case NUME_STATE.SAD:
			enableGOsVector(sadNumes);
			disableGOsVector(normalNumes);
			disableGOsVector(happyNumes);
			break;
		}
	}

	private void disableGOsVector(GameObject[] gosToDisable)
	{
		GameObject[] array = gosToDisable;
		foreach (GameObject gameObject in array)
		{
			gameObject.SetActive(false);
		}
	}

	private void enableGOsVector(GameObject[] gosToEnable)
	{
		GameObject[] array = gosToEnable;
		foreach (GameObject gameObject in array)
		{
			gameObject.SetActive(true);
		}
	}

	public void SetTime(string time)
	{
		timeText.text = time;
	}

	public void SetDescriptionText(string text)
	{
		descriptionText.text = text;
	}

	/// <summary>
	/// yPosition replaces the whole local position, not only y.
	/// </summary>
	public void SetDescriptionTextScale(Vector3 scaleToBe, Vector3 yPosition)
	{
		descriptionTextGO.transform.localScale = scaleToBe;
		descriptionTextGO.transform.localPosition = yPosition;
	}

	public void StartHeartsParticleExplosion()
	{
		heartsExplosionParticle.Play();
	}
}
