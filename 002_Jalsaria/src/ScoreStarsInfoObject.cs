/// <summary>
/// Holds the three score thresholds for stars one to three as plain get/set values.
/// BarraStellineView reads them to place its star markers on the bar.
/// </summary>
public class ScoreStarsInfoObject
{
	private int scoreStar1;
	private int scoreStar2;
	private int scoreStar3;

	public ScoreStarsInfoObject(int scoreStar1, int scoreStar2, int scoreStar3){
		ScoreStar1 = scoreStar1;
		ScoreStar2 = scoreStar2;
		ScoreStar3 = scoreStar3;
	}

	public int ScoreStar1
	{
		get
		{
			return scoreStar1;
		}
		set
		{
			scoreStar1 = value;
		}
	}

	public int ScoreStar2
	{
		get
		{
			return scoreStar2;
		}
		set{
			scoreStar2 = value;
		}
	}

	public int ScoreStar3
	{
		get
		{
			return scoreStar3;
		}
		set{
			scoreStar3 = value;
		}
	}
}
