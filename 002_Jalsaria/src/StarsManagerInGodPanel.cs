/*
 * Star-count selector for the god panel. Awake collects the first child of each of the first three
 * children as star graphics and sets starsToAchieve to 1. TapOnStars casts its int to IdStars;
 * Star1, Star2 and Star3 set the count to 1, 2 or 3 and show or hide the second and third graphics
 * to match, leaving the first alone. Any other value changes nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class StarsManagerInGodPanel : MonoBehaviour
{
	const int STELLA_1_FICO_ORDER = 0;
	const int STELLA_2_FICO_ORDER = 1;
	const int STELLA_3_FICO_ORDER = 2;
	const int STELLA_PIENA_FICO_ORDER = 0;

	[HideInInspector]
	public int starsToAchieve { get; set; }

	Transform[] starsGo;

	void Awake()
	{
		starsGo = new Transform[3];
		// Needs at least three children, each with a child of its own; otherwise GetChild throws
		// here in Awake.
		starsGo [0] = transform.GetChild (0).GetChild (0);
		starsGo [1] = transform.GetChild (1).GetChild (0);
		starsGo [2] = transform.GetChild (2).GetChild (0);
			
		starsToAchieve = 1;
	}

	public void TapOnStars(int star)
	{
		IdStars idSt = (IdStars)star;

		switch (idSt) 
		{
			case IdStars.Star1:
				starsToAchieve = 1;
				starsGo [STELLA_2_FICO_ORDER].gameObject.SetActive (false);
				starsGo [STELLA_3_FICO_ORDER].gameObject.SetActive (false);
				break;
			case IdStars.Star2:
				starsToAchieve = 2;
				starsGo [STELLA_2_FICO_ORDER].gameObject.SetActive (true);
				starsGo [STELLA_3_FICO_ORDER].gameObject.SetActive (false);
				break;
			case IdStars.Star3:
				starsToAchieve = 3;
				starsGo [STELLA_2_FICO_ORDER].gameObject.SetActive (true);
				starsGo [STELLA_3_FICO_ORDER].gameObject.SetActive (true);
				break;
		}
	}
}
