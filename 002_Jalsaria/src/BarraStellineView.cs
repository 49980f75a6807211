/*
 * Drives a fill-image score bar with three star markers. init caches the image, the three particle
 * systems and the bar width. SetPositionOfStarsInTheEnergyBar then stores the three score
 * thresholds and slides each marker along the bar in proportion to the third threshold.
 * updateEnergyBar fills the bar by the same proportion, capped at full. Each activeStar method
 * swaps the empty star for the full one, plays its sound and shows a short particle burst. init
 * must run before the other calls.
 */
using DG.Tweening;
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class BarraStellineView : View
{
	private const int INDEX_STAR_1 = 0;
	private const int INDEX_STAR_2 = 1;
	private const int INDEX_STAR_3 = 2;

    /// <summary>
    /// These are parallel arrays indexed by star, 0 to 2, in the order of the INDEX constants.
    /// </summary>
    public Transform[] stellePH;
    public GameObject[] StelleVuote;
    public GameObject[] StellePiene;
    public GameObject[] ParticleStelleGO;

    private ParticleSystem[] partSystem;
    private float energyBarWidth;

    private int scoreFor1Star;
    private int scoreFor2Stars;
    private int scoreFor3Stars;

    private Image scoreEnergyBar;

    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

    public void init()
    {
       scoreEnergyBar = GetComponent<Image>();
       partSystem = new ParticleSystem[3];

        // Reads exactly three entries, and each of them must carry a ParticleSystem.
        for(int i=0; i<=2; i++)
        {
            partSystem[i]  = ParticleStelleGO[i].GetComponent<ParticleSystem>();
        }

        energyBarWidth = GetComponent<RectTransform>().sizeDelta.x;
    }

	private void setScoreStars(int scoreStar1, int scoreStar2, int scoreStar3){
		this.scoreFor1Star = scoreStar1;
        this.scoreFor2Stars = scoreStar2;
        this.scoreFor3Stars = scoreStar3;
	}

    public void activeStar1()
    {
        PlaySoundFxDddSignal.Dispatch("Star1Achieved");
        StelleVuote[INDEX_STAR_1].SetActive (false);
        StellePiene[INDEX_STAR_1].SetActive (true);

        ParticleStelleGO[INDEX_STAR_1].SetActive(true);
        partSystem[INDEX_STAR_1].Play();

        // Hides the particle object again after a 0.5 delay so the burst stays brief.
        SuperInvoke.Run(() => {
            ParticleStelleGO[INDEX_STAR_1].SetActive(false);
        }, 0.5f);
    }

    public void activeStar2()
    {
        PlaySoundFxDddSignal.Dispatch("Star2Achieved");
        StelleVuote[INDEX_STAR_2].SetActive(false);
        StellePiene[INDEX_STAR_2].SetActive(true);

        ParticleStelleGO[INDEX_STAR_2].SetActive(true);
        partSystem[INDEX_STAR_2].Play();

        SuperInvoke.Run(() => {
            ParticleStelleGO[INDEX_STAR_2].SetActive(false);
        }, 0.5f);
    }

    public void activeStar3()
    {
        PlaySoundFxDddSignal.Dispatch("Star3Achieved");
        StelleVuote[INDEX_STAR_3].SetActive(false);
        StellePiene[INDEX_STAR_3].SetActive(true);

        ParticleStelleGO[INDEX_STAR_3].SetActive(true);
        partSystem[INDEX_STAR_3].Play();

        SuperInvoke.Run(() => {
            ParticleStelleGO[INDEX_STAR_3].SetActive(false);
        }, 0.5f);
    }

	public void updateEnergyBar(int currentScore){
        // fillAmount expects 0 to 1, hence the 0.01 factor: a score of 300 with a third threshold
        // of 600 gives 50, which is a fill of 0.5.
        scoreEnergyBar.fillAmount = getScorePercentageFromMaxStars(currentScore)*0.01f;
	}

	public void SetPositionOfStarsInTheEnergyBar(ScoreStarsInfoObject scoreStarsInfoObject){
		setScoreStars(scoreStarsInfoObject.ScoreStar1, scoreStarsInfoObject.ScoreStar2, scoreStarsInfoObject.ScoreStar3);
		SetStar1Position();
		SetStar2Position();
		SetStar3Position();
	}

	private float getScorePercentageFromMaxStars(int currentScore){
		float percentage = 100;
		// At or above the third threshold the bar stays at 100 instead of overfilling.
		if(currentScore < scoreFor3Stars){
			percentage = ((float)(100 * currentScore) / scoreFor3Stars);
		}
		return percentage;
	}

    private void SetStar1Position()
    {
        float starHorizontalXPosition = GetStarHorizontalXPositionProportionally(scoreFor1Star);
        // Only x changes; the marker keeps its current local y.
        float starVerticalYPosition = stellePH[0].localPosition.y;
        stellePH [0].transform.localPosition = new Vector3 (starHorizontalXPosition, starVerticalYPosition);
    }
	
	private void SetStar2Position()
    {
        float starHorizontalXPosition = GetStarHorizontalXPositionProportionally(scoreFor2Stars);
        float starVerticalYPosition = stellePH[1].localPosition.y;
        stellePH [1].transform.localPosition = new Vector3 (starHorizontalXPosition, starVerticalYPosition);
	}
	
	private void SetStar3Position()
    {
        float starHorizontalXPosition = GetStarHorizontalXPositionProportionally(scoreFor3Stars);
        float starVerticalYPosition = stellePH[2].localPosition.y;
        stellePH [2].transform.localPosition = new Vector3 (starHorizontalXPosition, starVerticalYPosition);
    }

    private float GetStarHorizontalXPositionProportionally(int scoreForTheStar)
    {
        if (scoreForTheStar != 0)
        {
            // With a width of 400 and thresholds of 200, 400 and 600, the markers land at x 133.3,
            // 266.7 and 400, so star three sits at the bar's end.
            return energyBarWidth * scoreForTheStar / scoreFor3Stars;
        }
        else
        {
            // A zero threshold is taken as unset: a warning is logged and the marker goes to x 1.
            Debug.LogWarning("ATTENZIONE: Non è settato il punteggio.");
            return 1f;
        }
    }
}
