/*
 * Shows points for one side: every instance hears the same signal, and only the view whose side
 * field equals the signal's TrisSide displays the points in the given colour.
 */
using strange.extensions.mediation.impl;

public class TrisScoreMediator : Mediator {
	[Inject]
	public TrisScoreView trisScoreView { get; set; }

	[Inject]
	public VisualizeScoreOnBoardDDDSignal visualizeScoreOnBoardDDDSignal { get; set; }

	public override void OnRegister()
	{
		trisScoreView.init();
		visualizeScoreOnBoardDDDSignal.AddListener(visualizeThePoints);
	}

	public override void OnRemove()
	{
		visualizeScoreOnBoardDDDSignal.RemoveListener(visualizeThePoints);
	}

	/// <summary>
	/// True only when the view's side number matches exactly.
	/// </summary>
	private bool IamTheOne(int side){
		if(trisScoreView.side == side){
			return true;
		}
		else{
			return false;
		}
	}

	private void visualizeThePoints(PointsOnSideTO pointsOnSideTO){
		if(IamTheOne(pointsOnSideTO.TrisSide)){
			trisScoreView.VisualizePoints(pointsOnSideTO.TrisPoints, pointsOnSideTO.TrisColor);
		}
	}
}
