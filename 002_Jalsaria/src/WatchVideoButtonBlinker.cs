/*
 * Blinks a tk2d sliced sprite between two colours while enabled. OnEnable starts a loop that
 * reschedules itself through SuperInvoke, and OnDisable clears started so the next scheduled call
 * ends the loop.
 */
using UnityEngine;

public class WatchVideoButtonBlinker : MonoBehaviour {

	public tk2dSlicedSprite buttonSprite;

	private bool started = false;
	private bool primaryColorSetted = false;

	public bool enableBlink = true;

	public Color primaryColor = new Color32(227, 6, 19, 255);
	public Color secondaryColor = new Color32(99, 99, 255, 255);

	public float delayTime = 0.4f;

	// Use this for initialization
	void OnEnable () {
		if (buttonSprite == null)
			buttonSprite = GetComponent<tk2dSlicedSprite> ();

		if (enableBlink) {
			started = true;
			primaryColorSetted = false;

			toggleButtonColor ();
		}
	}

	void OnDisable(){
		started = false;
	}

	void toggleButtonColor(){
		if (started) {
			if (!primaryColorSetted) {
				setPrimaryColor ();
			} else {
				setSecondaryColor ();
			}

			// With delayTime 0.4, the primary colour shows at 0 s, the secondary at 0.4 s, the
			// primary again at 0.8 s, and so on.
			primaryColorSetted = !primaryColorSetted;

			ObreMex.SuperInvoke.SuperInvoke.Run (toggleButtonColor, delayTime);
		}
	}

	void setPrimaryColor(){
		buttonSprite.color = primaryColor;
	}

	void setSecondaryColor(){
		buttonSprite.color = secondaryColor;
	}
}
